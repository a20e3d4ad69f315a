// Stand-in for the Unity engine's value types, device and service classes (UnityEngine and
// UnityEngine.SocialPlatforms), with only the members that the game's scripts and the start call.
// Not Unity's code. What a device or service does is printed through Host.Print.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>
    /// Empty here, unlike Unity's Color, which carries r, g, b and a channels.
    /// </summary>
    public struct Color
    {
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = new Vector3(Next(), Next(), Next());
                }
                while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
                return v;
            }
        }

        static float Next() => (float)(random.NextDouble() * 2 - 1);
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// Every frame lasts exactly Step before scaling, unlike Unity, where deltaTime follows the
        /// real time each frame took.
        /// </summary>
        public static float deltaTime => Host.Step * timeScale;

        public static float time => (float)Host.now;
    }

    public static class Input
    {
        /// <summary>
        /// Only button 0 can ever read as pressed; Unity reports any button.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.mouseDown;
    }

    /// <summary>Unity's log goes to standard error, apart from what the screen and the services show.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
    }

    /// <summary>Kept in memory for the process; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => prefs[key] = value;

        public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0;

        public static void SetFloat(string key, float value) => prefs[key] = value;

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        public static void DeleteAll() => prefs.Clear();
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static NetworkReachability internetReachability => Host.Network;

        /// <summary>
        /// The process keeps running with only a flag set, unlike Unity's Quit, which ends the
        /// player.
        /// </summary>
        public static void Quit()
        {
            Host.QuitRequested = true;
            Host.Print("[quit]");
        }

        /// <summary>Records and prints the address; opens nothing.</summary>
        public static void OpenURL(string url) => Host.Print("[open] " + url);
    }

    public static class Handheld
    {
        public static void Vibrate() => Host.Print("[vibrate]");
    }

    /// <summary>An orthographic camera; main is the active one tagged MainCamera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        /// <summary>
        /// A fixed 9:16 portrait ratio, unlike Unity, where aspect follows the screen or target
        /// size.
        /// </summary>
        public float aspect = 9f / 16f;

        public static Camera main
        {
            get
            {
                foreach (GameObject obj in Host.All())
                {
                    // The camera's enabled flag is not checked, unlike Unity, whose Camera.main
                    // takes only an enabled camera.
                    if (obj.activeInHierarchy && obj.tag == "MainCamera" && obj.GetComponent<Camera>() is Camera camera)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (2 * position.x - 1) * orthographicSize * aspect,
                centre.y + (2 * position.y - 1) * orthographicSize, centre.z + position.z);
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing aloud: prints the clip it plays or stops.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        /// <summary>
        /// Stays true until Stop, since no sound plays; in Unity it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public bool isPlaying;
        public float volume = 1f;

        public void Play()
        {
            isPlaying = true;
            Host.Print("[sound] " + clip?.name + (loop ? " looping" : "") + " at volume " + volume.ToString("0.##", CultureInfo.InvariantCulture));
        }

        public void Stop()
        {
            isPlaying = false;
            Host.Print("[sound] " + clip?.name + " stopped");
        }
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    /// <summary>A circle of radius around the object's position, for trigger contacts.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Social
    {
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Active.ReportProgress(achievementID, progress, callback);

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);

        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ReportScore(long score, string board, Action<bool> callback);

        void ShowAchievementsUI();

        void ShowLeaderboardUI();
    }
}
