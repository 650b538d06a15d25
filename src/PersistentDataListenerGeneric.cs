using System.Collections.Generic;

/// <summary>
/// A listener of values of kind T. On each change of the watched value it raises ModificationEvent
/// with the previous and current value, then the target event the new value calls for.
/// </summary>
public class PersistentDataListenerGeneric<T> : PersistentDataListener
{
    public delegate void OnDataModification(string key, string collection, PersistentData.DataType type, T previousValue, T currentValue);

    public event OnDataModification ModificationEvent;

    public T targetValue;

    public override bool AtOrAboveTarget
    {
        get
        {
            PersistentData.DataBase<T> element = PersistentData.InstanceExists ? PersistentData.Instance.GetElement<T>(key, collection, type) : null;
            return element != null && Comparer<T>.Default.Compare(element.DataValue, targetValue) >= 0;
        }
    }

    void OnEnable()
    {
        PersistentData.Store<T>.Modified += HandleModified;
    }

    void OnDisable()
    {
        PersistentData.Store<T>.Modified -= HandleModified;
    }

    void HandleModified(string changedKey, string changedCollection, PersistentData.DataType changedType, T previousValue, T currentValue)
    {
        if(changedKey != key || changedCollection != collection || changedType != type)
        {
            return;
        }

        if(ModificationEvent != null)
        {
            ModificationEvent(key, collection, type, previousValue, currentValue);
        }

        RaiseTargetEvent(Comparer<T>.Default.Compare(currentValue, targetValue));
    }
}
