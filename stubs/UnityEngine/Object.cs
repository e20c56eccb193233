// Stand-in for the Unity engine (UnityEngine): objects, components, scene registry and messages.
// Only what the game's scripts call, plus the frame loop (Engine.cs) that a host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object ? this == (Object)other : base.Equals(other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T) return (T)(Object)go;
                T c = go.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where it keeps the object through scene loads;
        /// since scene loads here destroy nothing, all objects stay anyway.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Destroys at once and sends no OnDestroy, unlike Unity, which delays destruction to the
        /// end of the frame and calls OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
                if (go.activeInHierarchy) go.SetActive(false);
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                GameObject.all.Remove(go);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            }
            else
            {
                Component c = (Component)obj;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.awoken && c.gameObject.activeInHierarchy && mb.enabled) mb.Send("OnDisable");
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>Awake (first time) and OnEnable run for behaviours that become active; OnDisable for those that stop.</summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            bool after = activeInHierarchy;
            if (before != after) transform.HierarchyActiveChanged(after);
        }

        internal void ActiveChanged(bool nowActive)
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                if (nowActive) mb.Activate();
                else
                {
                    if (mb.awoken && mb.enabled) mb.Send("OnDisable");
                    mb.StopAllCoroutines();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy) mb.Activate();
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T) return (T)(object)c;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            T c = GetComponent<T>();
            if (c != null) return c;
            foreach (Transform child in transform.children)
            {
                c = child.gameObject.GetComponentInChildren<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public bool CompareTag(string value) { return tag == value; }

        /// <summary>Calls the method of that name, private ones too, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour has is skipped silently here, unlike Unity, whose
            // default options log an error when there is no receiver.
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>()) mb.Send(methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity also reads a name containing "/" as a path
            // through the hierarchy.
            return all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public bool CompareTag(string value) { return gameObject.CompareTag(value); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            // Keeps localPosition, so the world position moves with the new parent, unlike Unity's
            // parent setter, which keeps the world position.
            set
            {
                bool before = gameObject.activeInHierarchy;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                bool after = gameObject.activeInHierarchy;
                if (before != after) HierarchyActiveChanged(after);
            }
        }

        public Vector3 position
        {
            // Adds parent positions only and ignores scale and rotation, which Unity's world
            // position applies.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        internal void HierarchyActiveChanged(bool nowActive)
        {
            gameObject.ActiveChanged(nowActive);
            foreach (Transform child in children.ToArray())
                if (child.gameObject.activeSelf) child.HierarchyActiveChanged(nowActive);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting it sends neither OnEnable nor OnDisable in this stub, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Animator : Behaviour { }

    public class TextAsset : Object
    {
        public string text { get; private set; }
        public TextAsset(string text) { this.text = text; }
    }

    public sealed class Coroutine
    {
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal bool finished;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        private readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal void Activate()
        {
            Engine.Register(this);
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && gameObject.activeInHierarchy) Send("OnEnable");
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[key] = m;
            return m;
        }

        internal object Send(string name, object arg = null)
        {
            MethodInfo m = FindMethod(GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((System.Collections.IEnumerator)Send(methodName));
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines) co.finished = true;
            coroutines.Clear();
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.finished) Step(co);
            }
            coroutines.RemoveAll(co => co.finished);
        }

        private static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                System.Collections.IEnumerator top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                System.Collections.IEnumerator nested = top.Current as System.Collections.IEnumerator;
                // Any yielded value that is not an IEnumerator waits one frame here, whatever it
                // is; Unity waits as the yield instruction asks, such as the given seconds for
                // WaitForSeconds.
                if (nested == null) return;
                co.stack.Push(nested);
            }
            co.finished = true;
        }
    }
}
