// Stand-in for the Unity engine's core (UnityEngine): objects, components, the scene and the frame
// loop with its messages, coroutines, Invoke and trigger contacts, as the game's scripts use them.
// Not Unity's code; written from the scripts' calls. Host is not Unity API: only the start and the
// tests call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, doomed;

        public virtual string name { get; set; }

        /// <summary>
        /// Only this conversion treats a destroyed object as false. == and != are not overloaded
        /// here, so a destroyed object compared with null gives false, unlike Unity, whose ==
        /// reports it equal to null.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Copy("(Clone)");
            copy.inScene = true;
            Host.roots.Add(copy);
            if (copy.activeInHierarchy)
            {
                Host.Toggle(copy, true);
            }
            return copy;
        }

        /// <summary>Takes the object out at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            obj.doomed = true;
            Host.doomed.Add(obj);
        }

        public static Object FindObjectOfType(Type type) =>
            Host.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            this.inScene = inScene;
            if (inScene)
            {
                Host.roots.Add(this);
            }
        }

        /// <summary>Host only: an object kept out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : inScene);

        public static GameObject Find(string name) => Host.All().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!Host.loading && was != activeInHierarchy)
            {
                Host.Toggle(this, value);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (!Host.loading && activeInHierarchy && component is MonoBehaviour behaviour)
            {
                Host.Wake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Looks on this object first, then depth first on its children, active ones only.</summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return default;
            }
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        internal GameObject Copy(string suffix)
        {
            GameObject copy = new GameObject(name + suffix, false) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => c != transform))
            {
                copy.Attach(component.Copy());
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy("").transform.SetParent(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        /// <summary>
        /// MemberwiseClone is shallow, so a copied component's fields still point at the original's
        /// objects. Unity's Instantiate instead remaps references to objects inside the copied
        /// hierarchy onto their copies.
        /// </summary>
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it sends no OnEnable or OnDisable, unlike Unity's enabled
        /// property. The loop only reads it when waking and before Start and Update.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        /// <summary>Runs the routine to its first yield now; it ends when this object is deactivated.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because " + name + " is inactive");
                return;
            }
            // Nothing is returned, unlike Unity's Coroutine handle. Any yielded value other than
            // WaitForSeconds or WaitForEndOfFrame waits one frame, including a nested IEnumerator,
            // which Unity would run to its end first.
            Host.Routine running = new Host.Routine { owner = this, iterator = routine };
            Host.routines.Add(running);
            Host.Advance(running);
        }

        /// <summary>Stops the routine that runs this very iterator.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Host.Routine running in Host.routines.Where(r => r.owner == this && r.iterator == routine))
            {
                running.done = true;
            }
        }

        /// <summary>Calls the named method, private ones too, after time seconds of game time.</summary>
        public void Invoke(string methodName, float time) =>
            Host.invokes.Add(new Host.Call { owner = this, method = methodName, due = Host.now + time });

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position
        {
            // With no rotation and no use of the parent's scale, world position is the sum of
            // local positions up the chain. In Unity a parent's rotation and scale also transform
            // the child.
            get => parent != null ? parent.position + localPosition : localPosition;
            set => localPosition = parent != null ? value - parent.position : value;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// localPosition is kept, so the world position shifts with the new parent, unlike Unity's
        /// SetParent, which by default keeps the world position. A null parent throws here, and no
        /// OnEnable or OnDisable is sent when activity changes.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            Host.roots.Remove(gameObject);
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    /// <summary>
    /// The frame loop. Each frame advances game time by Step scaled by Time.timeScale (the first
    /// frame is at time 0), then runs Start, trigger contacts, Update, due Invokes, coroutines
    /// waiting on null or WaitForSeconds, those waiting on WaitForEndOfFrame, and the Destroys.
    /// </summary>
    public static class Host
    {
        public const float Step = 1f / 60f;

        /// <summary>Whether the pointer is over a UI element, for EventSystem.IsPointerOverGameObject.</summary>
        public static bool PointerOverUI;

        /// <summary>The device's network, for Application.internetReachability.</summary>
        public static NetworkReachability Network;

        /// <summary>How the next rewarded video ends: Finished unless a test sets another.</summary>
        public static Advertisements.ShowResult VideoResult;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        /// <summary>Every line that the stand-ins printed of what the services and the device did.</summary>
        public static readonly List<string> Printed = new List<string>();

        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Call> invokes = new List<Call>();
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static bool loading = true, mouseDown;
        internal static double now;
        internal static int frame = -1;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator iterator;
            public double until;
            public int frame;
            public bool done;
        }

        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        /// <summary>Starts afresh: an empty scene that loads with the first frame, at time 0.</summary>
        public static void Reset()
        {
            roots.Clear();
            doomed.Clear();
            routines.Clear();
            invokes.Clear();
            touching.Clear();
            loading = true;
            mouseDown = PointerOverUI = QuitRequested = false;
            now = 0;
            frame = -1;
            Time.timeScale = 1f;
            Network = NetworkReachability.ReachableViaLocalAreaNetwork;
            VideoResult = Advertisements.ShowResult.Finished;
            Social.Active = null;
            Printed.Clear();
        }

        /// <summary>Runs the frames of that much game time; the first call also runs the first frame.</summary>
        public static void Run(float seconds)
        {
            Load();
            for (int i = (int)Math.Round(seconds / Step) + (frame < 0 ? 1 : 0); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>One frame with mouse button 0 pressed down.</summary>
        public static void Tap()
        {
            Load();
            mouseDown = true;
            Frame();
        }

        /// <summary>The object of that name in the scene, active or not.</summary>
        public static GameObject Find(string name) => All().FirstOrDefault(g => g.name == name);

        internal static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        internal static IEnumerable<GameObject> All() => roots.ToArray().SelectMany(Tree);

        static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.ToArray().SelectMany(c => Tree(c.gameObject)));

        static IEnumerable<MonoBehaviour> Behaviours() =>
            All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();

        static void Load()
        {
            if (loading)
            {
                loading = false;
                foreach (GameObject root in roots.ToArray().Where(r => r.activeInHierarchy))
                {
                    Toggle(root, true);
                }
            }
        }

        static void Frame()
        {
            if (++frame > 0)
            {
                now += Step * Time.timeScale;
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.awoken && !b.started && b.enabled))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Contacts();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled && !behaviour.doomed && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Call call in invokes.Where(c => Due(c.due)).OrderBy(c => c.due).ToArray())
            {
                invokes.Remove(call);
                if (call.owner)
                {
                    Send(call.owner, call.method);
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!(routine.iterator.Current is WaitForEndOfFrame) && routine.frame < frame && Due(routine.until))
                {
                    Advance(routine);
                }
            }
            mouseDown = false;
            foreach (Routine routine in routines.Where(r => r.iterator.Current is WaitForEndOfFrame).ToArray())
            {
                Advance(routine);
            }
            routines.RemoveAll(r => r.done);
            foreach (Object obj in doomed.ToArray())
            {
                Remove(obj);
            }
            doomed.Clear();
        }

        static bool Due(double time) => now + 1e-6 >= time;

        internal static void Advance(Routine routine)
        {
            if (routine.done)
            {
                return;
            }
            routine.frame = frame;
            if (!routine.iterator.MoveNext())
            {
                routine.done = true;
                return;
            }
            routine.until = routine.iterator.Current is WaitForSeconds wait ? now + wait.seconds : now;
        }

        /// <summary>Fires OnTriggerEnter on both objects when two active colliders start to overlap.</summary>
        static void Contacts()
        {
            // Overlap is tested every frame in the XY plane only, between any two colliders, with
            // no Rigidbody or trigger flag needed and no OnTriggerExit. Unity instead steps
            // physics on its fixed timestep.
            Collider[] colliders = All().Where(g => g.activeInHierarchy && !g.doomed).SelectMany(g => g.GetComponents<Collider>()).ToArray();
            HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
                    float reach = colliders[i].radius + colliders[j].radius;
                    if ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < reach * reach)
                    {
                        overlapping.Add((colliders[i], colliders[j]));
                    }
                }
            }
            (Collider, Collider)[] entered = overlapping.Where(pair => !touching.Contains(pair)).ToArray();
            touching = overlapping;
            foreach ((Collider first, Collider second) in entered)
            {
                foreach (MonoBehaviour behaviour in first.GetComponents<MonoBehaviour>())
                {
                    Send(behaviour, "OnTriggerEnter", second);
                }
                foreach (MonoBehaviour behaviour in second.GetComponents<MonoBehaviour>())
                {
                    Send(behaviour, "OnTriggerEnter", first);
                }
            }
        }

        /// <summary>Awake once, then OnEnable, on the object and its active children.</summary>
        internal static void Toggle(GameObject obj, bool on)
        {
            foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
            {
                if (on)
                {
                    Wake(behaviour);
                }
                else
                {
                    Sleep(behaviour);
                }
            }
            foreach (Transform child in obj.transform.children.ToArray().Where(c => c.gameObject.activeSelf))
            {
                Toggle(child.gameObject, on);
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.enabled && !behaviour.live)
            {
                behaviour.live = true;
                Send(behaviour, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour behaviour)
        {
            if (behaviour.live)
            {
                behaviour.live = false;
                Send(behaviour, "OnDisable");
            }
            routines.ForEach(r => r.done |= r.owner == behaviour);
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                if (gameObject.activeInHierarchy)
                {
                    Toggle(gameObject, false);
                }
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                roots.Remove(gameObject);
                foreach (GameObject part in Tree(gameObject))
                {
                    part.destroyed = true;
                    part.components.ForEach(c => c.destroyed = true);
                }
            }
            else if (obj is Component component)
            {
                if (component is MonoBehaviour behaviour)
                {
                    Sleep(behaviour);
                }
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        /// <summary>Calls a message method, private ones too, as Unity finds them.</summary>
        static void Send(MonoBehaviour behaviour, string name, params object[] args)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                }
                methods[(type, name)] = method;
            }
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
