// Stand-in of the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";
        /// <summary>
        /// Component does not override this, so setting a component's name renames only that
        /// component, unlike Unity, where a component's name is its GameObject's name and setting
        /// it renames the object.
        /// </summary>
        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object o) => Destroy(o, 0);
        public static void Destroy(Object o, float t)
        {
            if (!IsNull(o))
                EngineLoop.ScheduleDestroy(o, t);
        }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            // Flags the topmost ancestor of whatever object is passed, whereas Unity applies
            // DontDestroyOnLoad only to root GameObjects and components on them.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, position, rotation);

        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = GameObjectCloner.Clone(source);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            EngineLoop.Wake(copy);
            if (original is GameObject) return copy;
            return copy.GetComponents<Component>()[Array.IndexOf(source.GetComponents<Component>(), original)];
        }

        public static T[] FindObjectsOfType<T>() where T : Object => EngineLoop.SceneObjects().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool isPrefab;
        internal bool keepOnLoad;
        public int layer;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineLoop.Register(this);
            foreach (Type t in types) AddComponent(t);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }

        public GameObject gameObject => this;
        public override string name { get => base.name; set { base.name = value; if (transform != null) foreach (Component c in components) c.name = value; } }
        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => activeSelfFlag && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeInHierarchy; set => SetActive(value); }
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            EngineLoop.ActiveChanged(this, was);
        }
        public bool CompareTag(string t) => tag == t;

        internal void MakeRect()
        {
            RectTransform r = new RectTransform { localPosition = transform.localPosition, localRotation = transform.localRotation, localScale = transform.localScale };
            Transform old = transform;
            components[components.IndexOf(old)] = r;
            r.gameObject = this;
            r.name = name;
            transform = r;
            r.SetParent(old.parent, false);
            old.SetParent(null, false);
            foreach (Transform c in old.children.ToList()) c.SetParent(r, false);
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                if (!(transform is RectTransform)) MakeRect();
                return transform;
            }
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (EngineLoop.InFrame) EngineLoop.Wake(this);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => transform.SelfAndDescendants().Where(t => t.gameObject.activeInHierarchy)
            .Select(t => t.gameObject.GetComponent<T>()).FirstOrDefault(c => c != null);
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>
        /// Matches the whole name only, unlike Unity, which reads a name containing '/' as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            EngineLoop.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string t) => gameObject.tag == t;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (this is MonoBehaviour m && gameObject.activeInHierarchy && m.awoken)
                    EngineLoop.Call(m, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Invocation> invokes = new List<Invocation>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public void Invoke(string method, float time) => invokes.Add(new Invocation { method = method, due = Time.time + time });
        public void CancelInvoke(string method) => invokes.RemoveAll(i => i.method == method);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, stack = new Stack<IEnumerator>() };
            c.stack.Push(routine);
            coroutines.Add(c);
            EngineLoop.Step(c);
            return c;
        }
        public static void print(object message) => Debug.Log(message);
    }

    internal class Invocation
    {
        public string method;
        public float due;
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack;
        internal float resumeAt;
        internal int resumeFrame;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    /// <summary>
    /// The type argument is dropped and AddComponent never checks for this attribute, so no
    /// required component is added, unlike Unity, which adds missing required components along with
    /// the one requested.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
