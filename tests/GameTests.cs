using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>The start's scene with no saved data, after its first frame.</summary>
    static Scene Launch()
    {
        PlayerPrefs.DeleteAll();
        Scene scene = Scene.Build();
        Host.Run(0);
        return scene;
    }

    /// <summary>Starts a game from the menu and waits for the first sliding shape.</summary>
    static Scene Play()
    {
        Scene scene = Launch();
        Host.Run(5f);
        Scene.Click("GamePlayManager", "StartGame");
        Host.Run(1.5f);
        return scene;
    }

    /// <summary>Taps until the player's shape does or does not match the sliding one, then lets them meet.</summary>
    static void Meet(Scene scene, bool match)
    {
        if ((scene.Game.PresentObj.tag == scene.Game.SlidingObj.tag) != match)
        {
            Host.Tap();
        }
        Host.Run(1f);
    }

    [Fact]
    public void SplashThenAGameThatScoresAMatch()
    {
        Scene scene = Launch();
        Host.Run(4.9f);
        Assert.True(scene.Splash.activeSelf);
        Host.Run(0.1f);
        Assert.False(scene.Splash.activeSelf);
        Assert.Equal("BgClip", scene.Sources[0].clip.name);
        Assert.True(scene.Sources[0].loop && scene.Sources[0].isPlaying);

        Scene.Click("GamePlayManager", "StartGame");
        Assert.Equal("3", scene.Countdown.text);
        Assert.Equal("[banner] loaded, shown at Bottom", Host.Printed.Last());
        Host.Run(1.5f);
        Assert.True(scene.Game.SlidingObj);
        Meet(scene, true);
        Assert.Equal("1", scene.Score.text);
    }
}
