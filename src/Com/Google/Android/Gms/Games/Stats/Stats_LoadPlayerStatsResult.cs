/*
 * A Result that carries the load status plus the PlayerStats, read through getPlayerStats.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
    {
        global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
