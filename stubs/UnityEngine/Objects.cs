// Stands in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with the lifecycle and lookups the scripts rely on. Plain stand-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (Dead(a) || Dead(b)) return Dead(a) && Dead(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override string ToString() { return name; }

        /// <summary>Copies an object's tree with its components' field values, named "NAME(Clone)".</summary>
        public static Object Instantiate(Object original)
        {
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var pairs = new List<(Component, Component)>();
            GameObject copy;
            Engine.Suspend++;
            try
            {
                copy = CloneTree(src, null, map, pairs);
                foreach (var (a, b) in pairs) CopyFields(a, b, map);
                copy.transform.localPosition = src.transform.position;
                copy.transform.localRotation = src.transform.rotation;
                copy.transform.localScale = src.transform.lossyScale;
            }
            finally { Engine.Suspend--; }
            copy.name = src.name + "(Clone)";
            Engine.RefreshTree(copy);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.m_active = src.m_active;
            go.transform.SetParentRaw(parent);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                map[c] = nc;
                pairs.Add((c, nc));
                go.Attach(nc);
            }
            foreach (var child in src.transform.children) CloneTree(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static void CopyFields(Component a, Component b, Dictionary<object, object> map)
        {
            foreach (var f in Engine.Fields(a.GetType())) f.SetValue(b, Remap(f.GetValue(a), map));
            if (a is Behaviour ba) ((Behaviour)b).m_enabled = ba.m_enabled;
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (v is Object && map.TryGetValue(v, out var m)) return m;
            if (v is Array arr)
            {
                var na = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) na.SetValue(Remap(arr.GetValue(i), map), i);
                return na;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) nl.Add(Remap(e, map));
                return nl;
            }
            return v;
        }

        /// <summary>Takes effect at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj == null || Engine.DestroyQueue.Contains(obj)) return;
            Engine.DestroyQueue.Add(obj);
        }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // This stub marks the root even when given a child, whereas Unity applies
            // DontDestroyOnLoad only to root objects and warns for a child.
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var g in Engine.Objects)
                if (g.activeInHierarchy)
                    foreach (var c in g.components)
                        if (c is T t && !c.destroyed) return t;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool m_active = true;
        internal bool keep;
        internal bool prefab;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.Register(mb);
        }

        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get { return m_active && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            Engine.RefreshTree(this);
        }

        internal Component[] GetComponents() { return components.ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            Attach(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public T GetComponentInChildren<T>()
        {
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
                if (child.gameObject.activeInHierarchy)
                {
                    var r = child.gameObject.GetComponentInChildren<T>();
                    if (r != null) return r;
                }
            return default(T);
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var r = t.gameObject.GetComponent<T>();
                if (r != null) return r;
            }
            return default(T);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        public void SendMessage(string methodName) { if (activeInHierarchy) Engine.Send(this, methodName, null, false); }
        public void SendMessage(string methodName, object value) { if (activeInHierarchy) Engine.Send(this, methodName, value, true); }

        /// <summary>Active objects only, by name or by a root path "a/b/c".</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.Trim('/').Split(new[] { '/' }, 2);
                foreach (var g in Engine.Objects)
                    if (g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy)
                    {
                        var t = g.transform.Find(parts[1]);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (var g in Engine.Objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (var g in Engine.Objects) if (g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Camera camera { get { return gameObject.camera; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb) Engine.Refresh(mb);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = Engine.Find(GetType(), methodName);
            return Begin((IEnumerator)m.Invoke(this, null), methodName);
        }
        Coroutine Begin(IEnumerator e, string name)
        {
            if (!gameObject.activeInHierarchy)
            {
                Engine.Log("error: coroutine couldn't be started because " + gameObject.name + " is inactive");
                return null;
            }
            var r = new Routine { owner = this, e = e, name = name };
            Engine.Routines.Add(r);
            Engine.Step(r);
            return new Coroutine();
        }
        /// <summary>Stops only a routine running that same enumerator.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var r in Engine.Routines) if (r.owner == this && ReferenceEquals(r.e, routine)) r.done = true;
        }
        public void StopCoroutine(string methodName) { Engine.StopAll(this, methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform m_parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                var p = position; var r = rotation; var s = lossyScale;
                SetParentRaw(value);
                position = p; rotation = r;
                localScale = m_parent == null ? s : Div(s, m_parent.lossyScale);
                Engine.RefreshTree(gameObject);
            }
        }
        internal void SetParentRaw(Transform p)
        {
            if (m_parent != null) m_parent.children.Remove(this);
            m_parent = p;
            if (p != null) p.children.Add(this);
        }
        public Transform root { get { return m_parent == null ? this : m_parent.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }
        public Vector3 lossyScale { get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); } }
        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + m_parent.rotation * Vector3.Scale(m_parent.lossyScale, localPosition); }
            set { localPosition = m_parent == null ? value : Div(Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position), m_parent.lossyScale); }
        }
        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

        /// <summary>Children by name or path, inactive ones too.</summary>
        public Transform Find(string name)
        {
            Transform cur = this;
            foreach (var part in name.Split('/'))
            {
                Transform next = null;
                foreach (var c in cur.children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        public Transform FindChild(string name) { return Find(name); }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public sealed class Coroutine { }
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is dropped, so adding a component here never adds the component it requires,
        /// whereas Unity's AddComponent adds it.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }
}
