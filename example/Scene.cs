/*
 * Builds in code the object tree that the game's scripts expect, and gives tests a way to drive
 * and read it. Build resets the Host, makes the camera, shapes, prefabs, timer and screens, and
 * wires them into the public fields of GamePlayManager and the other managers on its object.
 * Host.Reset leaves the scene loading, so no Awake or OnEnable runs during Build, and every field
 * is set before the first Host.Run or Host.Tap wakes the scene. Click stands in for UI input by
 * calling a public method through reflection. Show turns the visible state into one line of text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GAF.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The objects that the game's scene would hold, with the components and public fields that the
/// scripts read. The start plays on it, and so do the tests.
/// </summary>
public class Scene
{
    /// <summary>
    /// Each tag gives one visible shape under ShapeObj and one prefab named Sliding plus the tag.
    /// This order also sets the order of MainShapeList and of ShapeObj's children, so Triangle
    /// comes first in both.
    /// </summary>
    static readonly string[] Tags = { "Triangle", "Circle" };

    public GamePlayManager Game;
    public GameObject Shapes, Timer, Menu, GameScreen, WatchVideo, Pause, GameOver, Splash;
    public GameObject[] Screens;
    public Text Score, FinalScore, BestScore, Countdown, TotalGames, TotalMatches;
    public Slider AudioSlider, MusicSlider;
    public AudioSource[] Sources;

    /// <summary>Starts afresh with the scene; it loads with the first frame that the host runs.</summary>
    public static Scene Build()
    {
        // Reset must come first: every new GameObject joins Host.roots, and Reset also sets
        // loading, so the AddComponent calls below wake nothing until the first Host.Run or
        // Host.Tap.
        Host.Reset();
        Scene scene = new Scene();
        GameObject manager = new GameObject("GamePlayManager");
        GamePlayManager game = scene.Game = manager.AddComponent<GamePlayManager>();

        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        scene.Sources = new[] { camera.AddComponent<AudioSource>(), camera.AddComponent<AudioSource>(), camera.AddComponent<AudioSource>() };
        camera.AddComponent<CameraShake>();
        new GameObject("EventSystem").AddComponent<EventSystem>();

        scene.Shapes = new GameObject("ShapeObj");
        List<GameObject> prefabs = new List<GameObject>();
        foreach (string tag in Tags)
        {
            GameObject shape = Make(tag, scene.Shapes);
            shape.tag = tag;
            shape.AddComponent<SpriteRenderer>();
            shape.AddComponent<Collider>();
            shape.AddComponent<ActivateParticles>();
            Make("Particles", shape).AddComponent<ParticleSystem>();
            Make("Clip", shape).AddComponent<GAFMovieClip>();

            // A prefab stays out of Host.roots, so it never wakes, updates or collides until
            // Instantiate copies it into the scene; both prefabs get the Triangle component,
            // whatever their tag.
            GameObject prefab = GameObject.Prefab("Sliding" + tag);
            prefab.tag = tag;
            prefab.AddComponent<Triangle>();
            prefab.AddComponent<Collider>();
            prefabs.Add(prefab);
        }

        // The timer starts inactive; of its four children only Timer2 gets a Text, which becomes
        // Countdown.
        scene.Timer = Make("TimerObj", null, false);
        scene.Timer.AddComponent<GameTimer>();
        for (int i = 0; i < 4; i++)
        {
            GameObject part = Make("Timer" + i, scene.Timer);
            if (i == 2)
            {
                scene.Countdown = part.AddComponent<Text>();
            }
        }

        scene.Menu = Screen("MenuScreen", true, game);
        scene.TotalGames = Label("TotalGames", scene.Menu);
        scene.TotalMatches = Label("TotalMatches", scene.Menu);
        scene.AudioSlider = Make("AudioSlider", scene.Menu).AddComponent<Slider>();
        scene.MusicSlider = Make("MusicSlider", scene.Menu).AddComponent<Slider>();
        scene.GameScreen = Screen("GameScreen", false, game);
        scene.Score = Label("Score", scene.GameScreen);
        Image scoreFill = Make("ScoreFill", scene.GameScreen).AddComponent<Image>();
        scene.WatchVideo = Screen("WatchVideoScreen", false, game);
        scene.Pause = Screen("PauseScreen", false, game);

        // Made with Make rather than Screen, so the game-over screen has no UiScreenAnimation; it
        // starts inactive.
        scene.GameOver = Make("GameOverScreen", null, false);
        GameOverScreen gameOver = scene.GameOver.AddComponent<GameOverScreen>();
        gameOver.Stars = new GameObject[3];
        gameOver.Particles = new ParticleSystem[3];
        for (int i = 0; i < 3; i++)
        {
            gameOver.Stars[i] = Make("Star" + i, scene.GameOver);
            gameOver.Stars[i].transform.localScale = new Vector3(2, 2, 1);
            gameOver.Stars[i].AddComponent<Star>().Scale_Index = 3f;
            gameOver.Particles[i] = Make("StarParticles" + i, scene.GameOver).AddComponent<ParticleSystem>();
        }
        gameOver.Buttons = Make("Buttons", scene.GameOver);
        scene.FinalScore = Label("FinalScore", scene.GameOver);
        scene.BestScore = Label("BestScore", scene.GameOver);

        scene.Splash = Make("SplashScreen");
        SplashScreen splash = scene.Splash.AddComponent<SplashScreen>();
        splash.RockingChairClip = Clip("RockingChairClip");
        splash.BubbleClip = Clip("BubbleClip");
        // Show lists these in this order, keeping those active in the hierarchy; right after Build
        // that gives SplashScreen,MenuScreen.
        scene.Screens = new[] { scene.Splash, scene.Menu, scene.GameScreen, scene.Timer, scene.WatchVideo, scene.Pause, scene.GameOver };

        // These fields are set while the scene is still loading, so each is in place before any
        // Awake or Start reads it.
        game.ShapeObj = scene.Shapes;
        game.TimerObj = scene.Timer;
        game.MatchiObjList = new List<GameObject>();
        game.MainShapeList = prefabs;
        game.MenuScreen = scene.Menu;
        game.GameScreen = scene.GameScreen;
        game.WatchVideoScreen = scene.WatchVideo;
        game.GameOverScreen = scene.GameOver;
        game.SplashScreen = scene.Splash;
        game.ScoreFill = scoreFill;
        game.PresentScoreTxt = scene.Score;
        game.PresentScoreTxt_GameOver = scene.FinalScore;
        game.BestScoreTxt = scene.BestScore;
        game.colorsList = new List<Color>();
        game.SuccessClip = Clip("SuccessClip");
        game.FailureClip = Clip("FailureClip");
        game.StarClip = Clip("StarClip");
        game.BgClip = Clip("BgClip");
        game.ButtonClick = Clip("ButtonClick");
        // Load wakes components in the order they were added, each getting Awake then OnEnable
        // before the next. This object is the first root, so GamePlayManager wakes first, then the
        // stats, ads, audio and services managers, all before any other object.
        GameStatsManager stats = manager.AddComponent<GameStatsManager>();
        stats.TotalGames = scene.TotalGames;
        stats.TotalMatches = scene.TotalMatches;
        manager.AddComponent<AdsManager>();
        AudioManager audio = manager.AddComponent<AudioManager>();
        audio.AudioSlider = scene.AudioSlider;
        audio.MusicSlider = scene.MusicSlider;
        manager.AddComponent<ServicesManager>();
        return scene;
    }

    /// <summary>
    /// What a button, slider or animation event does: calls the public method on the first
    /// component of the named object that has it, or on the object itself, with the value
    /// converted to its parameter.
    /// </summary>
    public static void Click(string objectName, string method, string value = null)
    {
        // Host.Find also finds inactive objects, unlike GameObject.Find, so a hidden screen's
        // buttons can still be clicked.
        GameObject target = Host.Find(objectName) ?? throw new ArgumentException("no object " + objectName);
        // Components are tried in the order attached, Transform first, with the GameObject itself
        // last.
        foreach (object receiver in target.GetComponents<Component>().Append<object>(target))
        {
            // Only public methods count, matched by name and by parameter count (zero with no
            // value, one with it); the first match wins.
            MethodInfo found = receiver.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (value == null ? 0 : 1));
            if (found != null)
            {
                // ChangeType parses with the invariant culture, so "0.5" gives 0.5f for a float
                // parameter whatever the machine's locale; text that does not convert throws.
                object[] args = value == null ? null : new[] { Convert.ChangeType(value, found.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
                // DoNotWrapExceptions lets an exception from the called method surface as itself,
                // not inside a TargetInvocationException.
                found.Invoke(receiver, BindingFlags.DoNotWrapExceptions, null, args, null);
                return;
            }
        }
        throw new ArgumentException(objectName + " has no " + method);
    }

    /// <summary>One line of what the screen shows.</summary>
    public string Show()
    {
        // Takes the first child of ShapeObj whose own active flag is set, in child order, so
        // Triangle wins when both are active.
        GameObject shape = Enumerable.Range(0, Shapes.transform.childCount).Select(i => Shapes.transform.GetChild(i).gameObject)
            .FirstOrDefault(s => s.activeSelf);
        GameObject sliding = Game.SlidingObj;
        // The bool conversion on sliding treats a destroyed object as absent and prints -. A shape
        // whose SpriteRenderer is disabled is marked hidden.
        return string.Format(CultureInfo.InvariantCulture, "t={0:0.00} | {1} | score {2} | best {3} | games {4} | matches {5} | shape {6} | sliding {7}",
            Time.time, string.Join(",", Screens.Where(s => s.activeInHierarchy).Select(s => s.name)), Score.text, BestScore.text,
            TotalGames.text, TotalMatches.text,
            shape == null ? "-" : shape.name + (shape.GetComponent<SpriteRenderer>().enabled ? "" : " (hidden)"),
            sliding ? string.Format(CultureInfo.InvariantCulture, "{0} at x={1:0.00}", sliding.tag, sliding.transform.position.x) : "-");
    }

    /// <summary>
    /// Given a parent, the object leaves Host.roots. SetActive(false) while loading only clears the
    /// flag, and SetActive(true) on a new object changes nothing.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            obj.transform.SetParent(parent.transform);
        }
        obj.SetActive(active);
        return obj;
    }

    static GameObject Screen(string name, bool active, GamePlayManager game)
    {
        GameObject screen = Make(name, null, active);
        UiScreenAnimation animation = screen.AddComponent<UiScreenAnimation>();
        animation.child = Make("Panel", screen);
        animation.GameplayMgr = game;
        return screen;
    }

    /// <summary>
    /// Labels start as 0, so Show prints numbers before any script writes them.
    /// </summary>
    static Text Label(string name, GameObject parent)
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = "0";
        return label;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };
}
