// Stand-in for the Unity engine, written from what the game's scripts call; no Unity code.
// It is no renderer and no physics engine: Engine.Frame() does the host's part of one frame,
// running the scripts' messages and coroutines and testing triggers by distance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static double now;

        public static void Frame()
        {
            now += Time.deltaTime;
            Input.NextFrame();
            Broadcast("Start");
            Broadcast("FixedUpdate");
            Triggers();
            Broadcast("Update");
            foreach (var coroutine in coroutines.ToList())
            {
                if (!Live(coroutine.owner)) coroutines.Remove(coroutine);
                else if (coroutines.Contains(coroutine) && coroutine.resumeAt <= now + 1e-4) Step(coroutine);
            }
            Broadcast("LateUpdate");
            objects.RemoveAll(destroyed.Contains);
            coroutines.RemoveAll(c => destroyed.Contains(c.owner.gameObject));
            destroyed.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Frame();
        }

        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            destroyed.Clear();
            started.Clear();
            touching.Clear();
            Time.timeScale = 1;
            Input.Clear();
        }

        internal static void Unload()
        {
            objects.RemoveAll(o => !o.kept);
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
        }

        internal static void Step(Coroutine coroutine)
        {
            if (coroutine.routine.MoveNext())
                coroutine.resumeAt = now + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
            else
                coroutines.Remove(coroutine);
        }

        static bool Live(Component component) => objects.Contains(component.gameObject) && component.gameObject.activeInHierarchy;

        /// <summary>
        /// Only Start, FixedUpdate, Update, LateUpdate and the trigger messages reach scripts here.
        /// Unlike Unity, Awake, OnEnable, OnDisable and OnDestroy are never called.
        /// </summary>
        static void Broadcast(string message)
        {
            foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                if (Live(behaviour) && (message == "Start" ? started.Add(behaviour) : started.Contains(behaviour)))
                    Send(behaviour, message, null);
        }

        static void Send(MonoBehaviour behaviour, string message, Collider other)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { other }, null);
        }

        /// <summary>
        /// Unlike Unity, any two active colliders fire trigger messages, with no isTrigger flag or
        /// Rigidbody needed, and every collider counts as a sphere of its radius.
        /// </summary>
        static void Triggers()
        {
            var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>().ToList();
            var overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Vector3.Distance(colliders[i].transform.position, colliders[j].transform.position) < colliders[i].radius + colliders[j].radius)
                        overlapping.Add((colliders[i], colliders[j]));
            foreach (var pair in overlapping)
            {
                if (!touching.Contains(pair)) Touch(pair, "OnTriggerEnter");
                Touch(pair, "OnTriggerStay");
            }
            foreach (var pair in touching)
                if (!overlapping.Contains(pair) && objects.Contains(pair.Item1.gameObject) && objects.Contains(pair.Item2.gameObject))
                    Touch(pair, "OnTriggerExit");
            touching = overlapping;
        }

        static void Touch((Collider, Collider) pair, string message)
        {
            foreach (var (self, other) in new[] { pair, (pair.Item2, pair.Item1) })
                foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (Live(behaviour)) Send(behaviour, message, other);
        }
    }

    class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
    }

    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// Unlike Unity's Destroy, which also takes a single component, anything but a GameObject
        /// throws an InvalidCastException here.
        /// </summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        /// <summary>
        /// Unlike Unity, child objects are not copied, and each component is cloned field by field,
        /// so a field that pointed into the original still points there rather than at the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (var component in source.components.Skip(1))
                copy.Attach((Component)component.MemberwiseClone());
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
        }

        // As Unity's serializer does, every public UnityEvent field starts as an empty event.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            foreach (var field in typeof(T).GetFields())
                if (field.FieldType == typeof(Events.UnityEvent) && field.GetValue(component) == null)
                    field.SetValue(component, new Events.UnityEvent());
            return (T)Attach(component);
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
        }

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
    }

    public class Transform : Component
    {
        internal Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>
        /// World position is the sum of the parents' positions. Unlike Unity, parent rotation and
        /// scale are ignored, here and in rotation.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        /// <summary>
        /// Unlike Unity's Translate, which by default moves along the object's own axes, this adds
        /// the vector whatever the rotation.
        /// </summary>
        public void Translate(Vector3 translation) => localPosition += translation;

        // Turns about the y axis only, toward the point.
        public void LookAt(Vector3 worldPosition)
        {
            var direction = worldPosition - position;
            if (direction.x == 0 && direction.z == 0) return;
            double half = Math.Atan2(direction.x, direction.z) / 2;
            rotation = new Quaternion(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            var world = position;
            this.parent = parent;
            if (worldPositionStays) position = world;
        }
    }

    // Two objects' colliders overlap while their distance is less than the sum of their radii.
    public class Collider : Component
    {
        public float radius = 0.5f;
    }
}
