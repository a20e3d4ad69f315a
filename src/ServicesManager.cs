/*
 * Sets up Play Games as the Social platform at start, signs the user in, and wraps score posting
 * plus the leaderboard and achievement screens.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class ServicesManager :MonoBehaviour
{


    void Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().AddOauthScope("").Build();
        // InitializeInstance has to run before Activate so the activated platform uses this
        // configuration; sign-in then goes through Social.
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        GooglePlaySignIn();
    }

    private void Update()
    {
        
    }

    public void GooglePlaySignIn()
    {
        Social.localUser.Authenticate((bool success) =>
        {
        });


    }

    public void PostScoreToLeaderboard(string leaderboardId, int Score)
    {
        // The callback ignores success, so a failed post is neither retried nor reported.
        Social.ReportScore(Score, leaderboardId, (bool success) =>
        {
        });
    }

    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }
}
