// Stand-in for the engine's GameObject: a named object holding components, with a layer, an active
// flag and a place in the Transform hierarchy. Every live GameObject is in the scene that Time.Step
// runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool destroying;
        Transform transformComponent;
        bool activeSelfFlag = true;
        int layerIndex;

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(new Transform());
            scene.Add(this);
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        GameObject(string name, bool bare)
        {
            this.name = name;
            scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public Transform transform { get { return transformComponent; } }

        public int layer
        {
            get { return layerIndex; }
            set
            {
                if (value < 0 || value > 31)
                {
                    throw new ArgumentException("A game object can only be in one layer. The layer needs to be in the range [0...31]");
                }
                layerIndex = value;
            }
        }

        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                // In this stub a destroyed object just reads as inactive. Unity instead throws
                // MissingReferenceException when a destroyed GameObject is used.
                if (destroyed || !activeSelfFlag)
                {
                    return false;
                }
                Transform parent = transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // In this stub, SetActive on a destroyed object is silently ignored. Unity throws
            // MissingReferenceException for a destroyed GameObject.
            if (value == activeSelfFlag || destroyed)
            {
                return;
            }
            var before = new List<GameObject>();
            CollectActive(this, before);
            activeSelfFlag = value;
            if (value)
            {
                WakeHierarchy();
            }
            else
            {
                foreach (GameObject go in before)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        (c as Behaviour)?.SendDisable();
                    }
                }
            }
        }

        static void CollectActive(GameObject go, List<GameObject> into)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            into.Add(go);
            foreach (Transform child in go.transform.children)
            {
                CollectActive(child.gameObject, into);
            }
        }

        /// <summary>Calls Awake and OnEnable on the components of this hierarchy that are now active
        /// and have not had them.</summary>
        internal void WakeHierarchy()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                (c as Behaviour)?.SendWake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.WakeHierarchy();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.name = name;
            Attach(c);
            if (activeInHierarchy)
            {
                (c as Behaviour)?.SendWake();
            }
            return c;
        }

        void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            if (transformComponent == null)
            {
                transformComponent = (Transform)c;
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        /// <summary>This object's components and its children's, depth first in child order; only
        /// active objects unless includeInactive is set.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            CollectInChildren(this, includeInactive, found);
            return found.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> into)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            into.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children)
            {
                CollectInChildren(child.gameObject, includeInactive, into);
            }
        }

        internal static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, true);
            clone.layerIndex = source.layerIndex;
            clone.activeSelfFlag = source.activeSelfFlag;
            map[source] = clone;
            foreach (Component c in source.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.name = c.name;
                clone.Attach(copy);
                map[c] = copy;
                if (c is Behaviour b && !b.enabled)
                {
                    ((Behaviour)copy).enabled = false;
                }
                if (c is Collider col && !col.enabled)
                {
                    ((Collider)copy).enabled = false;
                }
            }
            Transform to = clone.transform;
            to.SetParent(parent, false);
            foreach (Transform child in source.transform.children)
            {
                CloneHierarchy(child.gameObject, to, map);
            }
            return clone;
        }

        internal void DestroyNow()
        {
            if (destroyed || destroying)
            {
                return;
            }
            SetActive(false);
            destroying = true;
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            Transform ownTransform = transform;
            ownTransform.SetParent(null, true);
            foreach (Component c in components.ToArray())
            {
                if (c != ownTransform)
                {
                    c.DestroyNow();
                }
            }
            ownTransform.DestroyNow();
            destroyed = true;
            scene.Remove(this);
        }
    }

    public partial class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner == null ? null : owner.transform; } }

        public override string name
        {
            get { return owner != null ? owner.name : base.name; }
            set { if (owner != null) owner.name = value; else base.name = value; }
        }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }

        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }

        /// <summary>Called once a frame on the components of active objects (enabled ones, for a
        /// behaviour), after the scripts' LateUpdate: where the engine's own components advance.</summary>
        internal virtual void EngineUpdate()
        {
        }

        internal virtual void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            if (this is Transform && !owner.destroying)
            {
                throw new InvalidOperationException("Can't destroy Transform component. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            }
            (this as Behaviour)?.SendDisable();
            (this as Behaviour)?.SendDestroy();
            destroyed = true;
            owner.components.Remove(this);
        }
    }

    /// <summary>A component that can be turned on and off; its messages are sent while it is enabled
    /// on an active GameObject.</summary>
    public partial class Behaviour : Component
    {
        bool enabledFlag = true;
        internal bool awoken;
        internal bool started;
        internal bool enableSent;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (value == enabledFlag)
                {
                    return;
                }
                enabledFlag = value;
                if (value)
                {
                    if (owner != null && owner.activeInHierarchy)
                    {
                        SendWake();
                    }
                }
                else
                {
                    SendDisable();
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabledFlag && owner != null && owner.activeInHierarchy; }
        }

        internal void SendWake()
        {
            if (!awoken)
            {
                awoken = true;
                Message("Awake");
            }
            if (enabledFlag && !enableSent && !destroyed && owner.activeInHierarchy)
            {
                enableSent = true;
                Message("OnEnable");
            }
        }

        internal void SendDisable()
        {
            if (enableSent)
            {
                enableSent = false;
                Message("OnDisable");
            }
        }

        internal void SendDestroy()
        {
            if (awoken)
            {
                Message("OnDestroy");
            }
        }

        internal virtual void Message(string message)
        {
        }

    }

    /// <summary>The base of every script. Its messages (Awake, OnEnable, Start, Update, LateUpdate,
    /// OnDisable, OnDestroy) are found by name, private ones included.</summary>
    public partial class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), System.Reflection.MethodInfo> messages =
            new Dictionary<(Type, string), System.Reflection.MethodInfo>();

        internal override void Message(string message)
        {
            System.Reflection.MethodInfo method = FindMessage(GetType(), message);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }

        static System.Reflection.MethodInfo FindMessage(Type type, string message)
        {
            if (messages.TryGetValue((type, message), out var found))
            {
                return found;
            }
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    break;
                }
            }
            messages[(type, message)] = found;
            return found;
        }
    }
}
