/*
 * Drives the game scene through its public entry points and checks what shows up on screen, in
 * saved preferences, in audio sources and in the printed log. Every test first clears PlayerPrefs
 * and builds a fresh scene. It then advances simulated time with Host.Run and acts on the scene
 * through Scene.Click or Host.Tap. Launch and Play bring the scene to a known moment: the first
 * frame, or the first sliding shape of a game. Meet plays out one contact between the two shapes.
 * Said and Achievements count entries in the printed log.
 */
using System.Linq;
using GAF.Core;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>The start's scene after its first frame, with only the given saved data.</summary>
    static Scene Launch(params (string key, float value)[] saved)
    {
        // Clearing every saved key first means saved data from earlier tests never carries over.
        PlayerPrefs.DeleteAll();
        foreach ((string key, float value) in saved)
        {
            // Volumes are saved as floats and every other key as an int. A value such as 4
            // therefore passes through unchanged, while a fractional one is truncated by the cast.
            if (key == "Audio" || key == "Music")
            {
                PlayerPrefs.SetFloat(key, value);
            }
            else
            {
                PlayerPrefs.SetInt(key, (int)value);
            }
        }
        Scene scene = Scene.Build();
        // A zero-length run lets the scene's first frame execute without advancing the clock.
        Host.Run(0);
        return scene;
    }

    /// <summary>Starts a game from the menu and waits for the first sliding shape.</summary>
    static Scene Play(params (string key, float value)[] saved)
    {
        Scene scene = Launch(saved);
        // The splash lasts until 5 seconds; the first test shows it still active at 4.9 and gone
        // at 5.0.
        Host.Run(5f);
        Scene.Click("GamePlayManager", "StartGame");
        // Three 0.5-second countdown steps come before the first shape appears, so 1.5 seconds is
        // the earliest point at which SlidingObj exists.
        Host.Run(1.5f);
        return scene;
    }

    /// <summary>Taps until the player's shape does or does not match the sliding one, then runs to their contact.</summary>
    static void Meet(Scene scene, bool match)
    {
        GameObject sliding = scene.Game.SlidingObj;
        // The player's shape is compared with the sliding one by tag. One tap is made only when
        // the current result differs from the wanted one.
        if ((scene.Game.PresentObj.tag == sliding.tag) != match)
        {
            Host.Tap();
        }
        // A destroyed Unity object converts to false, so the loop ends once the sliding shape is
        // gone. The 600-step bound keeps the test from hanging if that never happens.
        for (int i = 0; sliding && i < 600; i++)
        {
            Host.Run(Host.Step);
        }
    }

    /// <summary>
    /// Only exact whole-line matches are counted, so a line with extra text does not count.
    /// </summary>
    static int Said(string line) => Host.Printed.Count(l => l == line);

    static string[] Achievements() => Host.Printed.Where(l => l.StartsWith("[achievement]")).ToArray();

    [Fact]
    public void SplashThenAGameThatScoresAMatch()
    {
        Scene scene = Launch();
        Host.Run(4.9f);
        Assert.True(scene.Splash.activeSelf);
        Host.Run(0.1f);
        Assert.False(scene.Splash.activeSelf);
        // Source 0 carries the looping background music once the splash is over.
        Assert.Equal("BgClip", scene.Sources[0].clip.name);
        Assert.True(scene.Sources[0].loop && scene.Sources[0].isPlaying);

        Scene.Click("GamePlayManager", "StartGame");
        Assert.Equal("3", scene.Countdown.text);
        // Starting a game leaves the banner line as the most recent log entry.
        Assert.Equal("[banner] loaded, shown at Bottom", Host.Printed.Last());
        Host.Run(1.5f);
        Assert.True(scene.Game.SlidingObj);
        Meet(scene, true);
        Assert.Equal("1", scene.Score.text);
    }

    [Fact]
    public void LaunchSignsInAndShowsSavedTotalsAndVolumes()
    {
        // Music 0.6 should come out as source 0 at volume 0.18, which is 0.6 × 0.3. Audio 0 should
        // silence source 2 completely.
        Scene scene = Launch(("TotalGames", 4), ("TotalShapes", 9), ("Audio", 0), ("Music", 0.6f));
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("4", scene.TotalGames.text);
        Assert.Equal("9", scene.TotalMatches.text);
        Assert.Equal(0f, scene.AudioSlider.value);
        Assert.Equal(0.6f, scene.MusicSlider.value);
        Assert.Equal(0f, scene.Sources[2].volume);
        Assert.Equal(0.18f, scene.Sources[0].volume, 5);

        // With only Audio saved, the music slider is expected to start at 0.2.
        scene = Launch(("Audio", 0.7f));
        Assert.Equal((0.7f, 0.2f), (scene.AudioSlider.value, scene.MusicSlider.value));
    }

    [Fact]
    public void StartingAGameCountsDownAndSendsAShapeTowardTheMiddle()
    {
        Scene scene = Launch();
        Scene.Click("GamePlayManager", "StartGame");
        Assert.False(scene.Menu.activeSelf);
        // The menu's first child is expected to be scaled to zero on X as soon as the menu closes.
        Assert.Equal(0f, scene.Menu.transform.GetChild(0).localScale.x);
        Assert.True(scene.GameScreen.activeSelf);
        Assert.Single(scene.Game.MatchiObjList, s => s.activeSelf);
        Assert.True(scene.Game.PresentObj.activeSelf);
        foreach (string count in new[] { "3", "2", "1" })
        {
            Assert.Equal(count, scene.Countdown.text);
            Assert.True(scene.Timer.activeSelf);
            Assert.False(scene.Game.SlidingObj);
            Host.Run(0.5f);
        }
        Assert.Equal("0", scene.Countdown.text);
        Assert.False(scene.Timer.activeSelf);
        float x = scene.Game.SlidingObj.transform.position.x;
        // The first shape is expected to start 4.3125 units from the centre. It may start on
        // either side, so only the absolute value is checked.
        Assert.Equal(4.3125f, System.Math.Abs(x), 3);
        Host.Run(0.2f);
        Assert.True(System.Math.Abs(scene.Game.SlidingObj.transform.position.x) < System.Math.Abs(x));

        // Even with a ScoreFactor of zero, a newly activated shape must still move inward.
        scene.Game.ScoreFactor = 0;
        scene.Game.ActivateShape();
        x = scene.Game.SlidingObj.transform.position.x;
        Host.Run(0.2f);
        Assert.True(System.Math.Abs(scene.Game.SlidingObj.transform.position.x) < System.Math.Abs(x));
    }

    [Fact]
    public void TapSwitchesTheShapeOnlyInPlayAndOffTheUi()
    {
        Scene scene = Play();
        GameObject first = scene.Game.PresentObj;
        Host.Tap();
        Assert.NotSame(first, scene.Game.PresentObj);
        Assert.False(first.activeSelf);
        Assert.True(scene.Game.PresentObj.activeSelf);

        // A tap while the pointer is over UI must be ignored, so the present shape must still
        // differ from the first one.
        Host.PointerOverUI = true;
        Host.Tap();
        Assert.NotSame(first, scene.Game.PresentObj);
        Host.PointerOverUI = false;

        // Taps made while the game is paused must not switch the shape either.
        Scene.Click("GamePlayManager", "PauseGame");
        Host.Tap();
        Assert.NotSame(first, scene.Game.PresentObj);
    }

    [Fact]
    public void AMatchScoresAndBringsTheNextShape()
    {
        Scene scene = Play();
        GameObject sliding = scene.Game.SlidingObj;
        Meet(scene, true);
        Assert.Equal("1", scene.Score.text);
        Assert.Equal("SuccessClip", scene.Sources[2].clip.name);
        Assert.Equal(1, PlayerPrefs.GetInt("TotalShapes"));
        Assert.Equal("1", scene.TotalMatches.text);
        // The matched shape's movie clip is expected to be on frame 3 after the hit.
        Assert.Equal(3u, scene.Game.PresentObj.GetComponentInChildren<GAFMovieClip>().frame);
        Assert.True(scene.Game.SlidingObj);
        Assert.NotSame(sliding, scene.Game.SlidingObj);
        Assert.True(scene.Game.InPlayMode);
    }

    [Fact]
    public void ScoreRulesStarsSpeedFillAndScoreAchievements()
    {
        Scene scene = Play();
        GamePlayManager game = scene.Game;
        for (int score = 1; score <= 100; score++)
        {
            game.IncrementScore();
            // Stars are expected at score thresholds of 10, 25 and 40. For example, a score of 24
            // should give 1 star and 25 should give 2.
            Assert.Equal(score >= 40 ? 3 : score >= 25 ? 2 : score >= 10 ? 1 : 0, game.StarCount);
            // Speed is expected to rise by 0.025 for every 5 points and stop at 0.28. At score 12
            // it should be 0.1 + 0.025 × 2 = 0.15. At score 35 it should be 0.275, and from score
            // 40 on the 0.3 result should be capped at 0.28.
            Assert.Equal(System.Math.Min(0.1f + 0.025f * (score / 5), 0.28f), game.ScoreFactor, 4);
            // The fill is expected to grow by 0.009 per point, so a score of 100 should fill to
            // 0.9.
            Assert.Equal(score * 0.009f, scene.GameScreen.GetComponentInChildren<Image>().fillAmount, 4);
        }
        Assert.Equal(new[] { "ACHIEVEMENT_MATCH_10_ID", "ACHIEVEMENT_MATCH_30_ID", "ACHIEVEMENT_MATCH_50_ID", "ACHIEVEMENT_MATCH_100_ID" }
            .Select(id => "[achievement] " + id + " 100%"), Achievements());
    }

    [Fact]
    public void TotalMatchAchievementsAtTheirCounts()
    {
        string[] ids = { "SEMI_PRO_MATCHER", "PROFESSIONAL_MATCHER", "VETERAN_MATCHER", "MATCHING_MASTER", "MATCHING_CHAMP" };
        int[] totals = { 1000, 5000, 10000, 50000, 100000 };
        for (int i = 0; i < ids.Length; i++)
        {
            // Starting two below each threshold checks the exact crossing. The first point leaves
            // the total one short, and the next two carry it to the threshold and past it. Exactly
            // one line must be printed.
            Scene scene = Play(("TotalShapes", totals[i] - 2));
            scene.Game.IncrementScore();
            Assert.Empty(Achievements());
            scene.Game.IncrementScore();
            scene.Game.IncrementScore();
            Assert.Equal(new[] { "[achievement] ACHIEVEMENT_" + ids[i] + "_ID 100%" }, Achievements());
        }
    }

    [Fact]
    public void AMissEndsTheGameAndOffersTheVideo()
    {
        Scene scene = Play();
        Meet(scene, true);
        // The rest position is recorded after one match, so a later movement of source 0's
        // transform can be attributed to the miss.
        Vector3 rest = scene.Sources[0].transform.localPosition;
        Meet(scene, false);
        GameObject shape = scene.Game.PresentObj;
        Assert.True(scene.Game.gameover && !scene.Game.InPlayMode);
        Assert.Equal("FailureClip", scene.Sources[2].clip.name);
        Assert.False(shape.GetComponent<SpriteRenderer>().enabled);
        Assert.True(shape.GetComponentInChildren<ParticleSystem>().isPlaying);
        Assert.Equal(1, Said("[vibrate]"));
        Assert.Equal(1, Said("[leaderboard] LEADERBOARD_MATCHING_LEADER_ID 1"));
        Assert.Equal(1, Said("[leaderboard] LEADERBOARD_TOTAL_MATCH_LEADER_ID 1"));
        // After a single scored point, the final score, the best score and the games total all
        // read 1.
        Assert.Equal(("1", "1", "1"), (scene.FinalScore.text, scene.BestScore.text, scene.TotalGames.text));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("BestScore"), PlayerPrefs.GetInt("TotalGames")));
        Assert.False(scene.Game.SlidingObj);

        Host.Run(0.1f);
        // Shortly after the miss, source 0's transform has moved away from rest. It must be back
        // at rest 1.1 seconds in, which is after the watch-video screen has opened at 1 second.
        Assert.NotEqual(rest, scene.Sources[0].transform.localPosition);
        Assert.False(scene.WatchVideo.activeSelf);
        Host.Run(0.9f);
        Assert.True(scene.WatchVideo.activeSelf);
        Assert.False(scene.GameOver.activeSelf);
        Host.Run(0.1f);
        Assert.Equal(rest, scene.Sources[0].transform.localPosition);
    }

    [Fact]
    public void GameOverRulesBestScoreOfflineAndEveryThirdInterstitial()
    {
        // A saved best of 5 with only 3 points scored checks that the best score is kept and
        // posted unchanged.
        Scene scene = Play(("BestScore", 5));
        Host.Network = NetworkReachability.NotReachable;
        for (int i = 0; i < 3; i++)
        {
            scene.Game.IncrementScore();
        }
        // While offline, the game-over screen must open and the video offer must stay hidden.
        scene.Game.GameOver();
        Assert.Equal(("5", 5), (scene.BestScore.text, PlayerPrefs.GetInt("BestScore")));
        Assert.Equal(1, Said("[leaderboard] LEADERBOARD_MATCHING_LEADER_ID 5"));
        Host.Run(1f);
        Assert.True(scene.GameOver.activeSelf);
        Assert.False(scene.WatchVideo.activeSelf);
        // The final score 3 is expected under the "score" key, and the on-screen score is expected
        // back at "0".
        Assert.Equal((3, "0"), (PlayerPrefs.GetInt("score"), scene.Score.text));

        Host.Network = NetworkReachability.ReachableViaLocalAreaNetwork;
        // The interstitial is expected on every third GameOver call, counting the offline call.
        // Calls 1 (offline) and 2 show nothing, call 3 shows it, calls 4 and 5 show nothing, and
        // call 6 shows it again, for 2 in total.
        scene.Game.Score = 7;
        scene.Game.GameOver();
        Assert.Equal(("7", 7), (scene.BestScore.text, PlayerPrefs.GetInt("BestScore")));
        Assert.Equal(0, Said("[interstitial] shown"));
        scene.Game.GameOver();
        Assert.Equal(1, Said("[interstitial] shown"));
        for (int i = 0; i < 3; i++)
        {
            scene.Game.GameOver();
        }
        Assert.Equal(2, Said("[interstitial] shown"));
    }

    [Fact]
    public void TheVideoGivesASecondChanceWithTheScoreKept()
    {
        Scene scene = Play();
        Meet(scene, true);
        Meet(scene, false);
        GameObject shape = scene.Game.PresentObj;
        Host.Run(1f);
        Scene.Click("GamePlayManager", "WatchVideoPressed");
        Assert.Equal(1, Said("[video] rewardedVideo played"));
        Assert.True(scene.Game.InPlayMode);
        Assert.True(shape.GetComponent<SpriteRenderer>().enabled);
        Assert.False(shape.GetComponentInChildren<ParticleSystem>().isPlaying);
        Assert.Equal("3", scene.Countdown.text);
        // After a second chance the countdown runs again. The shape is not there at 1.45 seconds
        // but is there at 1.5 seconds.
        Host.Run(1.45f);
        Assert.False(scene.Game.SlidingObj);
        Host.Run(0.05f);
        Assert.True(scene.Game.SlidingObj);
        Meet(scene, true);
        Assert.Equal("2", scene.Score.text);

        Meet(scene, false);
        Host.Run(1f);
        // Skipped and failed videos must both put the game-over screen back and keep play stopped.
        // The 1.5-second run afterwards confirms that no new shape is launched.
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            scene.GameOver.SetActive(false);
            Host.VideoResult = result;
            Scene.Click("GamePlayManager", "WatchVideoPressed");
            Assert.True(scene.GameOver.activeSelf && !scene.Game.InPlayMode);
        }
        Host.Run(1.5f);
        Assert.False(scene.Game.SlidingObj);
    }

    [Fact]
    public void TheGameOverScreenShowsItsStarsThenItsButtons()
    {
        Scene scene = Play();
        GameOverScreen screen = scene.GameOver.GetComponent<GameOverScreen>();
        scene.Game.StarCount = 2;
        // The game-over screen is opened directly with the video marked as not watched, so none of
        // the miss handling runs first.
        Scene.Click("GamePlayManager", "VideoWatchedStatus", "false");
        Assert.True(scene.GameOver.activeSelf);
        Host.Run(0.5f);
        Assert.False(screen.Buttons.activeSelf);
        Assert.DoesNotContain(screen.Stars, s => s.activeSelf);
        // The first star appears between 0.5 and 0.55 seconds, and the second 0.5 seconds later.
        // With a StarCount of 2 the third never appears. The buttons show only at about 2.05
        // seconds, after the star sequence.
        Host.Run(0.05f);
        Assert.True(screen.Stars[0].activeSelf);
        Assert.True(screen.Particles[0].isPlaying);
        Assert.False(screen.Stars[1].activeSelf);
        Host.Run(0.5f);
        // The first star is expected to have grown to a scale of 3 half a second after it appears.
        Assert.Equal(3f, screen.Stars[0].transform.localScale.x);
        Assert.True(screen.Stars[1].activeSelf && screen.Particles[1].isPlaying);
        Host.Run(0.9f);
        Assert.False(screen.Stars[2].activeSelf || screen.Particles[2].isPlaying);
        Assert.Equal(2, Said("[sound] StarClip at volume 1"));
        Assert.False(screen.Buttons.activeSelf);
        Host.Run(0.1f);
        Assert.True(screen.Buttons.activeSelf);

        Scene.Click("GamePlayManager", "ActivateMenu");
        // Going back to the menu must put the star scale back to (2, 2, 0).
        Assert.Equal(new Vector3(2, 2, 0), screen.Stars[0].transform.localScale);
    }

    [Fact]
    public void BackToTheMenuThenARestartBeginsAtZero()
    {
        Scene scene = Play();
        for (int i = 0; i < 10; i++)
        {
            scene.Game.IncrementScore();
        }
        Meet(scene, false);
        Host.Run(1f);
        Scene.Click("GamePlayManager", "VideoWatchedStatus", "false");
        Scene.Click("GamePlayManager", "ActivateMenu");
        Assert.False(scene.GameOver.activeSelf);
        Assert.True(scene.Menu.activeSelf);
        // Returning to the menu leaves the banner hidden as the last log entry.
        Assert.Equal("[banner] loaded, hidden", Host.Printed.Last());

        Scene.Click("GamePlayManager", "RestartGamePlay");
        // A restart must reset the score, its text, the stars and the speed to their starting
        // values of 0, "0", 0 and 0.1.
        Assert.Equal((0, "0", 0, 0.1f), (scene.Game.Score, scene.Score.text, scene.Game.StarCount, scene.Game.ScoreFactor));
        Assert.True(scene.Game.InPlayMode && !scene.Game.gameover);
        Assert.True(scene.Game.SlidingObj);
    }

    [Fact]
    public void PauseStopsTheShapeAndResumeCountsDownFirst()
    {
        Scene scene = Play();
        Host.Run(0.1f);
        Scene.Click("GamePlayManager", "PauseGame");
        float x = scene.Game.SlidingObj.transform.position.x;
        Host.Run(0.5f);
        // While paused, the sliding shape must not move at all.
        Assert.Equal(x, scene.Game.SlidingObj.transform.position.x);

        Scene.Click("GamePlayManager", "ResumeGame");
        Assert.Equal("3", scene.Countdown.text);
        // Resuming starts a fresh 1.5-second countdown, during which the shape still must not
        // move.
        Host.Run(1.45f);
        Assert.Equal(x, scene.Game.SlidingObj.transform.position.x);
        Host.Run(0.1f);
        Assert.NotEqual(x, scene.Game.SlidingObj.transform.position.x);

        // Once gameover is set, PauseGame must leave play mode on.
        scene.Game.gameover = true;
        Scene.Click("GamePlayManager", "PauseGame");
        Assert.True(scene.Game.InPlayMode);
    }

    [Fact]
    public void SlidersSaveAndSetTheVolumesOnceLoaded()
    {
        PlayerPrefs.DeleteAll();
        Scene scene = Scene.Build();
        // A slider change made before the first frame must be neither saved nor applied. After
        // loading, the audio slider shows its default of 0.5.
        Scene.Click("GamePlayManager", "AdjustAudioVolume", "0.9");
        Host.Run(0);
        Assert.Equal(0f, PlayerPrefs.GetFloat("Audio"));
        Assert.Equal(0.5f, scene.AudioSlider.value);

        Scene.Click("GamePlayManager", "AdjustAudioVolume", "0.8");
        Scene.Click("GamePlayManager", "AdjustMusicVolume", "0.5");
        Assert.Equal((0.8f, 0.5f), (PlayerPrefs.GetFloat("Audio"), PlayerPrefs.GetFloat("Music")));
        // Audio 0.8 should give source 2 a volume of 0.8 × 0.5 = 0.4, and Music 0.5 should give
        // source 0 a volume of 0.5 × 0.3 = 0.15.
        Assert.Equal(0.4f, scene.Sources[2].volume, 5);
        Assert.Equal(0.15f, scene.Sources[0].volume, 5);
    }

    [Fact]
    public void PlayGamesScreensShowWhatWasPosted()
    {
        Scene scene = Play();
        for (int i = 0; i < 10; i++)
        {
            scene.Game.IncrementScore();
        }
        scene.Game.GameOver();
        Scene.Click("GamePlayManager", "ShowLeaderBoard");
        Scene.Click("GamePlayManager", "ShowAchievements");
        // After a 10-point game, both screens are expected to list exactly what was posted: the
        // score and total of 10 on the leaderboards and the first score achievement.
        Assert.Equal(new[] { "[leaderboards] LEADERBOARD_MATCHING_LEADER_ID 10, LEADERBOARD_TOTAL_MATCH_LEADER_ID 10",
            "[achievements] ACHIEVEMENT_MATCH_10_ID 100%" }, Host.Printed.TakeLast(2));
    }

    [Fact]
    public void QuitRateAndMoreGames()
    {
        Launch();
        Scene.Click("GamePlayManager", "RateTheApp");
        Scene.Click("GamePlayManager", "MoreGames");
        // The rate link and the more-games link are expected as the last two printed lines, in
        // that order.
        Assert.StartsWith("[open] https://play.google.com/store/apps/details?id=", Host.Printed[^2]);
        Assert.StartsWith("[open] https://play.google.com/store/apps/developer?id=", Host.Printed[^1]);
        Assert.False(Host.QuitRequested);
        Scene.Click("GamePlayManager", "QuitGame");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void ScreensTimerAndSplashEffects()
    {
        Scene scene = Launch();
        Transform panel = scene.Pause.transform.GetChild(0);
        Scene.Click("PauseScreen", "ActivateScreen");
        Assert.True(scene.Pause.activeSelf);
        Host.Run(0.5f);
        // The pause panel scales from 0 to 1 over half a second. Opening the screen again starts
        // it back at 0.
        Assert.Equal(1f, panel.localScale.x);
        Scene.Click("PauseScreen", "ActivateScreen");
        Assert.Equal(0f, panel.localScale.x);
        Host.Run(0.5f);
        Scene.Click("PauseScreen", "DisableScreen");
        // DisableScreen keeps the screen visible for about half a second before hiding it and
        // leaving the panel at scale 0.
        Host.Run(0.45f);
        Assert.True(scene.Pause.activeSelf);
        Host.Run(0.05f);
        Assert.False(scene.Pause.activeSelf);
        Assert.Equal(0f, panel.localScale.x);

        scene.Game.gameover = true;
        // With gameover set, the video screen is expected to stay hidden after the pause screen
        // opens.
        Scene.Click("WatchVideoScreen", "ActivateScreen");
        Scene.Click("PauseScreen", "ActivateScreen");
        Assert.False(scene.WatchVideo.activeSelf);
        Assert.True(scene.Pause.activeSelf);

        Scene.Click("TimerObj", "SetActive", "true");
        Scene.Click("TimerObj", "ActivateTimerObj");
        Host.Run(0);
        // The timer has four children. The first three show in turn for half a second each, while
        // the fourth shows during the whole count. All four are hidden once the timer turns off
        // after 1.5 seconds.
        bool[] Shown() => Enumerable.Range(0, 4).Select(i => scene.Timer.transform.GetChild(i).gameObject.activeSelf).ToArray();
        Assert.Equal(new bool[4], Shown());
        Host.Run(Host.Step);
        Assert.Equal(new[] { true, false, false, true }, Shown());
        Host.Run(0.5f);
        Assert.Equal(new[] { false, true, false, true }, Shown());
        Host.Run(0.5f);
        Assert.Equal(new[] { false, false, true, true }, Shown());
        Host.Run(0.5f);
        Assert.False(scene.Timer.activeSelf);
        Assert.Equal(new bool[4], Shown());

        // The splash sound effects all play on source 1, so each new clip replaces the one before
        // it.
        Scene.Click("SplashScreen", "PlayBubbleClip");
        Assert.Equal("BubbleClip", scene.Sources[1].clip.name);
        Scene.Click("SplashScreen", "PlayHorseClip");
        Assert.Equal("RockingChairClip", scene.Sources[1].clip.name);
        Assert.True(scene.Sources[1].isPlaying);
        Scene.Click("SplashScreen", "StopBg");
        Assert.False(scene.Sources[1].isPlaying);
    }
}
