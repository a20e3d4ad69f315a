/*
 * Declares one call that loads player stats through an API client and a bool flag, returning a
 * pending result that later yields the load result.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject
            > loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }
}
