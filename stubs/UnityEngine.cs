// A plain stand-in for the Unity engine, not Unity itself: the object model (Object, GameObject,
// Component, Transform, MonoBehaviour) and the frame loop that a host drives with Engine.Frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;

        /// <summary>The first component of type T on an active object of the scene.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Here destruction happens at once: the object leaves the scene and reads as false
        /// straight away. Unity delays Destroy until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform)
                {
                    Destroy(child.gameObject);
                }
                gameObject.transform.SetParent(null);
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
        }

        /// <summary>The object's root is kept when another scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// This only sets the flag. In Unity, activating or deactivating an object also calls
        /// OnEnable or OnDisable on its behaviours.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits here for the next Engine.Frame. Unity calls Awake during AddComponent
            // when the object is active.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method of that name, with the value if it takes one, on each behaviour of the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>Moving a transform moves its children with it.</summary>
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Vector3 worldPosition;

        public Vector3 position
        {
            get => worldPosition;
            set
            {
                children.ForEach(child => child.position += value - worldPosition);
                worldPosition = value;
            }
        }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName, null));

        public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// Not a Unity class: the host's way to run frames, and the scene's objects and coroutines.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int resumeFrame;
            public float resumeTime;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static int frame;
        static float time;

        /// <summary>
        /// Runs one frame of the given length with these keys pressed: Awake, OnEnable and Start for
        /// behaviours not yet started, then Update, then the coroutines that are due.
        /// </summary>
        public static void Frame(float seconds, params KeyCode[] pressed)
        {
            frame++;
            time += seconds;
            keysDown.UnionWith(pressed);
            var starting = Behaviours().Where(b => !b.started).ToList();
            foreach (var behaviour in starting.Where(Live))
            {
                Call(behaviour, "Awake", null);
                Call(behaviour, "OnEnable", null);
            }
            foreach (var behaviour in starting.Where(Live))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            foreach (var behaviour in Behaviours().Where(b => b.started))
            {
                if (Live(behaviour)) Call(behaviour, "Update", null);
            }
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (routines.Contains(routine) && frame >= routine.resumeFrame && time >= routine.resumeTime) Step(routine);
            }
            keysDown.Clear();
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static bool Live(MonoBehaviour behaviour) => behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        internal static object Call(MonoBehaviour behaviour, string methodName, object value)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { value } : null;
            return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.resumeFrame = frame + 1;
            routine.resumeTime = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
        }
    }
}
