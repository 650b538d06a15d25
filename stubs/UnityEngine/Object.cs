// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): only what the game's scripts call, run the way the engine runs it.
// A destroyed object compares equal to null; MonoBehaviour messages, private ones included, are
// called by name as the engine calls them. Frames are stepped by the host through Time.Step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value ?? ""; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, null);
        }

        /// <summary>Clones a GameObject with its components and children (or a component with its
        /// GameObject), as the engine does: public fields and the engine components' settings are
        /// copied, and references inside the cloned hierarchy point at the clones. The clone is
        /// placed (at the original's world place unless given one) before its Awake and OnEnable.</summary>
        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Component comp = (Object)original as Component;
            GameObject source = comp != null ? comp.gameObject : (Object)original as GameObject;
            if (source == null)
            {
                return (Object)original.MemberwiseClone();
            }
            var map = new Dictionary<Object, Object>();
            GameObject cloneRoot = GameObject.CloneHierarchy(source, null, map);
            cloneRoot.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                if (pair.Key is Component)
                {
                    CopySerializedFields((Component)pair.Key, (Component)pair.Value, map);
                }
            }
            cloneRoot.transform.position = position ?? source.transform.position;
            cloneRoot.transform.rotation = rotation ?? source.transform.rotation;
            cloneRoot.WakeHierarchy();
            return comp != null ? map[comp] : cloneRoot;
        }

        static void CopySerializedFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // The engine's own components keep their settings in properties, all copied.
                    bool engineSetting = t.Assembly == typeof(Object).Assembly && f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute));
                    if ((!f.IsPublic && !engineSetting)
                        || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (o != null && map.TryGetValue(o, out Object mapped))
            {
                return mapped;
            }
            if (value is Array array && !array.GetType().GetElementType().IsValueType)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is System.Collections.IList list && value.GetType().IsGenericType)
            {
                // A serialized list is the clone's own, as an array is.
                var copy = (System.Collections.IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }

        /// <summary>Destroys the object at the end of the current frame, as the engine does.</summary>
        public static void Destroy(Object obj)
        {
            if ((object)obj != null && !obj.destroyed && !Time.pendingDestroy.Contains(obj))
            {
                Time.pendingDestroy.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if ((object)obj == null || obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                go.DestroyNow();
            }
            else if (obj is Component c)
            {
                c.DestroyNow();
            }
            else
            {
                obj.destroyed = true;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
