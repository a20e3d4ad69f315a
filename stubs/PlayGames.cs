// Stand-in for Google Play Games services (GooglePlayGames): a local player signed in at once, and
// the leaderboards and achievements kept in memory and printed. No server. Not its code.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;

        public static bool DebugLogEnabled;

        readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => instance = new PlayGamesPlatform();

        /// <summary>Makes Play Games the Social platform.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance ??= new PlayGamesPlatform();
            return instance;
        }

        public ILocalUser localUser => this;

        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Host.Print("[play games] signed in");
            callback(true);
        }

        /// <summary>Keeps the best score of each leaderboard; fails while nobody is signed in.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                leaderboards[board] = Math.Max(score, leaderboards.GetValueOrDefault(board));
                Host.Print("[leaderboard] " + board + " " + score);
            }
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated)
            {
                achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
                Host.Print("[achievement] " + achievementID + " " + progress + "%");
            }
            callback(authenticated);
        }

        public void ShowLeaderboardUI() => Host.Print("[leaderboards] " + string.Join(", ", leaderboards.Select(b => b.Key + " " + b.Value)));

        public void ShowAchievementsUI() => Host.Print("[achievements] " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")));
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder AddOauthScope(string scope) => this;

            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }

    // Declarations only, for the first commit's Play Games interfaces.
    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }

    public enum Gravity
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

// Declarations only, for the first commit's Google Play services interfaces.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public interface PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
