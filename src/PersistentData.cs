using System.Collections.Generic;

/// <summary>
/// The game's store of values: one table per kind (bool, int, float, long for times, string), each
/// kept by slot, collection and key. A caller may cache an element: setting its key again updates
/// that same element, and removing or clearing it marks it Removed. Nothing is saved or loaded; the
/// values live as long as this manager.
/// </summary>
public class PersistentData : SingletonMonoBehavior<PersistentData>
{
    /// <summary>The two slots a value can be kept in, and All for both of them.</summary>
    public enum DataType
    {
        Persistent = 0,
        Temporary = 1,
        All = 2
    }

    /// <summary>One stored value, as handed out for caching.</summary>
    public class DataBase<T>
    {
        readonly Store<T> store;
        internal T dataValue;
        internal bool removed;

        internal DataBase(Store<T> store)
        {
            this.store = store;
        }

        public bool Removed
        {
            get { return removed; }
        }

        public T DataValue
        {
            get { return dataValue; }
        }

        /// <summary>Writes as Set does; a removed element writes nothing.</summary>
        public void SetValue(string key, string collection, DataType type, T value)
        {
            if(!removed)
            {
                store.Set(key, collection, type, value);
            }
        }
    }

    /// <summary>The values of one kind: per slot, collection -> key -> element.</summary>
    internal class Store<T>
    {
        /// <summary>Raised after a value of this kind changes, with key, collection, slot,
        /// previous and current value; the listener components watch it.</summary>
        internal static event System.Action<string, string, DataType, T, T> Modified;

        readonly Dictionary<string, Dictionary<string, DataBase<T>>>[] slots =
        {
            new Dictionary<string, Dictionary<string, DataBase<T>>>(),
            new Dictionary<string, Dictionary<string, DataBase<T>>>()
        };

        public DataBase<T> Get(string key, string collection, DataType type)
        {
            Dictionary<string, DataBase<T>> elements;
            DataBase<T> element = null;
            if(type != DataType.All && slots[(int)type].TryGetValue(collection, out elements))
            {
                elements.TryGetValue(key, out element);
            }
            return element;
        }

        public void Set(string key, string collection, DataType type, T value)
        {
            foreach(DataType slot in Slots(type))
            {
                DataBase<T> element = Get(key, collection, slot);
                if(element == null)
                {
                    Dictionary<string, DataBase<T>> elements;
                    if(!slots[(int)slot].TryGetValue(collection, out elements))
                    {
                        elements = new Dictionary<string, DataBase<T>>();
                        slots[(int)slot][collection] = elements;
                    }
                    element = new DataBase<T>(this);
                    elements[key] = element;
                }

                T previous = element.dataValue;
                element.dataValue = value;
                if(!EqualityComparer<T>.Default.Equals(previous, value) && Modified != null)
                {
                    Modified(key, collection, slot, previous, value);
                }
            }
        }

        public void Remove(string key, string collection, DataType type)
        {
            foreach(DataType slot in Slots(type))
            {
                DataBase<T> element = Get(key, collection, slot);
                if(element != null)
                {
                    element.removed = true;
                    slots[(int)slot][collection].Remove(key);
                }
            }
        }

        /// <summary>Removes one collection, or every one when collection is null.</summary>
        public void Clear(string collection, DataType type)
        {
            foreach(DataType slot in Slots(type))
            {
                foreach(KeyValuePair<string, Dictionary<string, DataBase<T>>> entry in slots[(int)slot])
                {
                    if(collection == null || entry.Key == collection)
                    {
                        foreach(DataBase<T> element in entry.Value.Values)
                        {
                            element.removed = true;
                        }
                    }
                }

                if(collection == null)
                {
                    slots[(int)slot].Clear();
                }
                else
                {
                    slots[(int)slot].Remove(collection);
                }
            }
        }

        public List<string> Keys(string collection, DataType type)
        {
            List<string> keys = new List<string>();
            foreach(DataType slot in Slots(type))
            {
                Dictionary<string, DataBase<T>> elements;
                if(slots[(int)slot].TryGetValue(collection, out elements))
                {
                    foreach(string key in elements.Keys)
                    {
                        if(!keys.Contains(key))
                        {
                            keys.Add(key);
                        }
                    }
                }
            }
            return keys;
        }
    }

    readonly Store<bool> bools = new Store<bool>();
    readonly Store<int> ints = new Store<int>();
    readonly Store<float> floats = new Store<float>();
    readonly Store<long> longs = new Store<long>();
    readonly Store<string> strings = new Store<string>();

    /// <summary>The slots a type stands for: itself, or both for All.</summary>
    internal static IEnumerable<DataType> Slots(DataType type)
    {
        for(DataType slot = DataType.Persistent; slot < DataType.All; ++slot)
        {
            if(type == slot || type == DataType.All)
            {
                yield return slot;
            }
        }
    }

    /// <summary>The element of kind T, as the GetXElementForCaching methods give it.</summary>
    internal DataBase<T> GetElement<T>(string key, string collection, DataType type)
    {
        foreach(object store in new object[] { bools, ints, floats, longs, strings })
        {
            if(store is Store<T>)
            {
                return ((Store<T>)store).Get(key, collection, type);
            }
        }
        return null;
    }

    public DataBase<bool> GetBoolElementForCaching(string key, string collection, DataType type)
    {
        return bools.Get(key, collection, type);
    }

    public DataBase<int> GetIntElementForCaching(string key, string collection, DataType type)
    {
        return ints.Get(key, collection, type);
    }

    public DataBase<float> GetFloatElementForCaching(string key, string collection, DataType type)
    {
        return floats.Get(key, collection, type);
    }

    public void SetBool(string key, string collection, DataType type, bool value)
    {
        bools.Set(key, collection, type, value);
    }

    public void SetInt(string key, string collection, DataType type, int value)
    {
        ints.Set(key, collection, type, value);
    }

    public void SetFloat(string key, string collection, DataType type, float value)
    {
        floats.Set(key, collection, type, value);
    }

    public void SetLong(string key, string collection, DataType type, long value)
    {
        longs.Set(key, collection, type, value);
    }

    public void SetString(string key, string collection, DataType type, string value)
    {
        strings.Set(key, collection, type, value);
    }

    public void RemoveBool(string key, string collection, DataType type)
    {
        bools.Remove(key, collection, type);
    }

    public void RemoveInt(string key, string collection, DataType type)
    {
        ints.Remove(key, collection, type);
    }

    public void RemoveFloat(string key, string collection, DataType type)
    {
        floats.Remove(key, collection, type);
    }

    public void RemoveLong(string key, string collection, DataType type)
    {
        longs.Remove(key, collection, type);
    }

    public void RemoveString(string key, string collection, DataType type)
    {
        strings.Remove(key, collection, type);
    }

    /// <summary>Clears every collection of every kind in the slot(s).</summary>
    public void Clear(DataType type)
    {
        Clear(null, type);
    }

    /// <summary>Clears one collection of every kind in the slot(s).</summary>
    public void Clear(string collection, DataType type)
    {
        bools.Clear(collection, type);
        ints.Clear(collection, type);
        floats.Clear(collection, type);
        longs.Clear(collection, type);
        strings.Clear(collection, type);
    }

    /// <summary>The values go with the store: cached elements read as Removed once it is gone.</summary>
    protected override void OnDestroy()
    {
        Clear(DataType.All);
        base.OnDestroy();
    }

    public List<string> GetBoolKeys(string collection, DataType type)
    {
        return bools.Keys(collection, type);
    }

    public List<string> GetIntKeys(string collection, DataType type)
    {
        return ints.Keys(collection, type);
    }

    public List<string> GetFloatKeys(string collection, DataType type)
    {
        return floats.Keys(collection, type);
    }
}
