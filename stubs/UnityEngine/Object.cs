// Stand-in for the Unity engine, not Unity's code: objects, components and
// the scene they live in, written from what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool _destroyed;

        // scripts test a destroyed object against null, as in Unity
        static bool dead(Object f_o) => f_o is null || f_o._destroyed;
        public static bool operator ==(Object f_a, Object f_b) => dead(f_a) ? dead(f_b) : !dead(f_b) && ReferenceEquals(f_a, f_b);
        public static bool operator !=(Object f_a, Object f_b) => !(f_a == f_b);
        public override bool Equals(object f_o) => ReferenceEquals(this, f_o);
        public override int GetHashCode() => base.GetHashCode();

        // copies the object with its children and components; references into the copied object point at the copy
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject can be passed here, and this cast throws for a component. Unity
            // also takes a component, cloning its whole object and returning the copied component.
            var go = (GameObject)(Object)original;
            GameObject copy = clone(go, null, map);
            copy.name = go.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    copy_fields(c, (Component)pair.Value, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)map[original];
        }

        static GameObject clone(GameObject f_go, Transform f_parent, Dictionary<Object, Object> f_map)
        {
            var copy = new GameObject(f_go.name) { tag = f_go.tag, _active = f_go._active };
            copy.transform.SetParent(f_parent);
            copy.transform.localPosition = f_go.transform.localPosition;
            copy.transform.localRotation = f_go.transform.localRotation;
            f_map[f_go] = copy;
            f_map[f_go.transform] = copy.transform;
            foreach (Component c in f_go._components)
                if (!(c is Transform))
                    f_map[c] = copy.AddComponent(c.GetType());
            foreach (Transform t in f_go.transform._children)
                clone(t.gameObject, copy.transform, f_map);
            return copy;
        }

        // the fields that a scene would save: all but the engine's own bookkeeping
        static void copy_fields(Component f_from, Component f_to, Dictionary<Object, Object> f_map)
        {
            // Private fields are copied too, serialized or not. Unity's Instantiate copies only
            // serialized fields and leaves the rest as a new instance has them.
            for (Type t = f_from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(f_to, remap(f.GetValue(f_from), f_map));
        }

        static object remap(object f_v, Dictionary<Object, Object> f_map)
        {
            if (f_v is Object o)
                return f_map.TryGetValue(o, out Object m) ? m : o;
            if (f_v is Object[] a)
            {
                var b = (Object[])a.Clone();
                for (int i = 0; i < b.Length; i++)
                    b[i] = (Object)remap(a[i], f_map);
                return b;
            }
            return f_v;
        }

        // the object goes at the end of the frame
        public static void Destroy(Object f_obj)
        {
            // A component passed here is ignored, unlike Unity, which removes that component from
            // its object.
            if (f_obj is GameObject g)
                engine._destroy.Add(g);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool _active = true;
        internal readonly List<Component> _components = new List<Component>();
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string f_name)
        {
            name = f_name;
            transform = (Transform)AddComponent(typeof(RectTransform));//every object is laid out as UI here
            engine._objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeInHierarchy; set => _active = value; }
        public void SetActive(bool f_b) => _active = f_b;

        public Component AddComponent(Type f_type)
        {
            var c = (Component)Activator.CreateInstance(f_type, true);
            c.gameObject = this;
            _components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>()
        {
            foreach (Component c in _components)
                if (c is T t)
                    return t;
            return default;
        }

        public static GameObject Find(string f_name) => engine._objects.Find(g => g.name == f_name && g.activeInHierarchy);
        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string f_tag) => engine._objects.FindAll(g => g.tag == f_tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>()
        {
            var l = new List<T>();
            collect(transform, l);
            return l.ToArray();
        }

        static void collect<T>(Transform f_t, List<T> f_l)
        {
            foreach (Component c in f_t.gameObject._components)
                if (c is T t)
                    f_l.Add(t);
            foreach (Transform child in f_t._children)
                collect(child, f_l);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool _started;
        readonly List<(IEnumerator routine, double wake)> _routines = new List<(IEnumerator, double)>();

        // runs the routine to its first yield; the frame loop resumes it when its wait is over
        public void StartCoroutine(IEnumerator f_routine)
        {
            // Only WaitForSeconds delays the routine. Any other yielded value, a nested
            // IEnumerator included, resumes it a frame later, where Unity would run the nested
            // routine first.
            if (f_routine.MoveNext())
                _routines.Add((f_routine, Time._time + ((f_routine.Current as WaitForSeconds)?._seconds ?? 0)));
        }

        internal void resume()
        {
            foreach (var r in _routines.FindAll(r => r.wake <= Time._time))
            {
                _routines.Remove(r);
                StartCoroutine(r.routine);
            }
        }

        // Start and Update, private or not, as Unity finds them
        internal void call(string f_name)
        {
            if (!_methods.TryGetValue((GetType(), f_name), out MethodInfo m))
            {
                for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(f_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                _methods[(GetType(), f_name)] = m;
            }
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();

        public Transform parent => _parent;

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
            set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public void LookAt(Transform f_target) => LookAt(f_target.position);
        public void LookAt(Vector3 f_position) => rotation = Quaternion.LookRotation(f_position - position);
        public void Rotate(float f_x, float f_y, float f_z) => localRotation = localRotation * Quaternion.Euler(f_x, f_y, f_z);

        // keeps the local position
        public void SetParent(Transform f_parent)
        {
            // Unity's one-argument SetParent keeps the world position instead.
            _parent?._children.Remove(this);
            _parent = f_parent;
            _parent?._children.Add(this);
        }

        public void SetSiblingIndex(int f_index)
        {
            if (_parent == null)
                return;
            _parent._children.Remove(this);
            _parent._children.Insert(Math.Min(f_index, _parent._children.Count), this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
