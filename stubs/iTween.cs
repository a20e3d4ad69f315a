// Stand-in for the iTween tweening library: ScaleTo and ShakePosition, linear, run by a component
// that it adds to the target and that removes itself when done. Not iTween's code.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool shake, begun;
    float x, y, time, delay, elapsed;
    Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>Moves localScale x and y to the given values over "time" seconds after "delay".</summary>
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, false);

    /// <summary>Shakes the position by up to x and y for "time" after "delay", then puts it back.</summary>
    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool shake)
    {
        // A new tween replaces the one of its kind that still runs on the target.
        foreach (iTween running in target.GetComponents<iTween>())
        {
            if (running.shake == shake)
            {
                Destroy(running);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.shake = shake;
        tween.x = Get(args, "x");
        tween.y = Get(args, "y");
        tween.time = Get(args, "time");
        tween.delay = Get(args, "delay");
    }

    static float Get(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        if (!begun)
        {
            begun = true;
            from = shake ? transform.localPosition : transform.localScale;
        }
        float done = time > 0 ? Math.Min(1f, (elapsed - delay) / time) : 1f;
        if (shake)
        {
            float left = done < 1f ? 1f - done : 0f;
            transform.localPosition = from + new Vector3(Next() * x * left, Next() * y * left, 0);
        }
        else
        {
            transform.localScale = new Vector3(from.x + (x - from.x) * done, from.y + (y - from.y) * done, from.z);
        }
        if (done >= 1f)
        {
            Destroy(this);
        }
    }

    static float Next() => UnityEngine.Random.Range(-1000, 1001) / 1000f;
}
