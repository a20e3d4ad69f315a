/*
 * Read-only set of per-player statistics: session count and average length, days since last play,
 * purchase count, session and spend percentiles, and probability estimates for churn, spending and
 * high spending.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
        float getAverageSessionLength();

        float getChurnProbability();

        int getDaysSinceLastPlayed();

        int getNumberOfPurchases();

        int getNumberOfSessions();

        float getSessionPercentile();

        float getSpendPercentile();

        float getSpendProbability();

        float getHighSpenderProbability();

        float getTotalSpendNext28Days();
    }
}
