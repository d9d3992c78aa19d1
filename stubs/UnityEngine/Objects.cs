// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) and the plain components the scripts touch: the scene graph with a
// real transform hierarchy, components found by type, Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// No == overload here, so a destroyed object still differs from null, while in Unity a
    /// destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        string _name = "";
        public virtual string name { get { return _name; } set { _name = value; } }

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = source.Clone(null);
            copy.name = source.name + "(Clone)";
            copy.AwakeAll();
            if (original is GameObject) return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Removes the objects at once and casts to GameObject, so a component argument throws
        /// InvalidCastException. Unity destroys at the end of the frame and, given a component,
        /// removes only that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.transform.parent = null;
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) Engine.objects.Remove(t.gameObject);
        }

        internal Object Copy() { return (Object)MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool activeSelf = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } }
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) AwakeAll();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            Serialize(c);
            components.Add(c);
            if (!Engine.loading && Engine.objects.Contains(this) && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        // The engine's serialiser gives public string fields "" and public GUIStyle fields a style.
        static void Serialize(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(string)) f.SetValue(c, "");
                if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
            }
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }
        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            var found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(components.OfType<T>());
                foreach (Transform child in transform.children)
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }

        /// <summary>
        /// Matches the name only, while Unity's Find also accepts a path such as "Parent/Child".
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>
        /// A missing method is passed over silently, while Unity by default logs an error when no
        /// component receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.layer = layer;
            copy.activeSelf = activeSelf;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Skip(1))
            {
                // Components are copied field by field, so references to objects inside the
                // original keep pointing there; Unity's Instantiate points them at the matching
                // objects of the copy.
                Component cc = (Component)c.Copy();
                cc.gameObject = copy;
                cc.awoken = cc.started = false;
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal void AwakeAll()
        {
            if (Engine.loading || !activeInHierarchy) return;
            foreach (Component c in GetComponentsInChildren<Component>()) Engine.Awake(c);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (value != null) value.children.Add(this);
                position = p;
                rotation = r;
                Vector3 ps = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
                localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
            }
        }
        internal Vector3 lossyScale
        {
            get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
        }
        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }
        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }
        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

        Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
        }
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float pitch = -Mathf.Atan2(d.y, (float)Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            eulerAngles = new Vector3(pitch, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }
        public Transform FindChild(string name)
        {
            return children.FirstOrDefault(c => c.name == name);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity, angularVelocity;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public virtual Bounds bounds { get { return new Bounds(Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public override Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(size, transform.lossyScale);
                return new Bounds(new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Light : Behaviour { }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class AudioClip : Object { }
    public class Material : Object { }
    public class Texture : Object { }
    public class Font : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
