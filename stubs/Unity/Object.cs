// Stand-in of the Unity engine (UnityEngine.Object, GameObject and the components), not Unity's
// code: only what the scripts call. The scene and the frames are kept by Host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones the object's GameObject and its children into the scene, as Unity does: each
        /// component is made fresh with its public fields copied, references into the cloned
        /// hierarchy pointing at the clone; the root is named "NAME(Clone)"; then Awake runs.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = source.clone(null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c) ((Component)pair.Value).copyFrom(c, map);
            foreach (Object made in map.Values)
                if (made is MonoBehaviour b && b.gameObject.activeInHierarchy) Host.call(b, "Awake", null);
            return map[original];
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Host.doomed.Add(obj);
        }

        /// <summary>No level is ever unloaded here (LoadLevel only records the name), so every
        /// object already outlives a load.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = attach(new Transform());
            if (inScene) Host.scene.Add(this);
        }

        public Transform transform { get; }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>Awake runs at once for an active object of the scene, not for a prefab.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = attach(new T());
            if (Host.scene.Contains(this) && activeInHierarchy) Host.call(c, "Awake", null);
            return c;
        }

        T attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray()) Host.call(c, methodName, value);
        }

        public static GameObject Find(string name)
        {
            return Host.scene.Find(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.scene.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal GameObject clone(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.local = transform.local;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components)
                if (!(c is Transform)) map[c] = copy.attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in transform.children) child.gameObject.clone(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void copyFrom(Component source, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = f.GetValue(source);
                f.SetValue(this, value is Object o && map.TryGetValue(o, out Object mapped) ? mapped : value);
            }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public enum Space
    {
        World,
        Self
    }

    /// <summary>
    /// Position is kept relative to the parent (moving a parent moves its children); rotation and
    /// scale are the object's own.
    /// </summary>
    public class Transform : Component
    {
        internal Vector3 local;
        internal readonly List<Transform> children = new List<Transform>();
        Transform up;

        public Vector3 position
        {
            get { return up == null ? local : up.position + local; }
            set { local = up == null ? value : value - up.position; }
        }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return up; }
            set
            {
                Vector3 p = position;
                up?.children.Remove(this);
                up = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
        }
    }
}
