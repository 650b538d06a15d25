using UnityEngine;

/// <summary>
/// Watches one key of one collection and slot, and after each change of its value tells whether the
/// value is equal to, less than or greater than the target. The kind of value and the target are
/// held by PersistentDataListenerGeneric, which also says whether the value stands at the target.
/// </summary>
public class PersistentDataListener : MonoBehaviour
{
    public delegate void OnDataTargetEvent(PersistentDataListener listener, string key, string collection, PersistentData.DataType type);

    public string key;
    public string collection = "Default";
    public PersistentData.DataType type;

    OnDataTargetEvent equalToTargetEvent;
    OnDataTargetEvent lessThanTargetEvent;
    OnDataTargetEvent greaterThanTargetEvent;

    /// <summary>
    /// Whether the value the store holds now stands at or above the target; a missing value does not.
    /// </summary>
    public virtual bool AtOrAboveTarget
    {
        get { return false; }
    }

    public void AddDataEqualToTargetEventHandler(OnDataTargetEvent handler)
    {
        equalToTargetEvent += handler;
    }

    public void RemoveDataEqualToTargetEventHandler(OnDataTargetEvent handler)
    {
        equalToTargetEvent -= handler;
    }

    public void AddDataLessThanTargetEventHandler(OnDataTargetEvent handler)
    {
        lessThanTargetEvent += handler;
    }

    public void RemoveDataLessThanTargetEventHandler(OnDataTargetEvent handler)
    {
        lessThanTargetEvent -= handler;
    }

    public void AddDataGreaterThanTargetEventHandler(OnDataTargetEvent handler)
    {
        greaterThanTargetEvent += handler;
    }

    public void RemoveDataGreaterThanTargetEventHandler(OnDataTargetEvent handler)
    {
        greaterThanTargetEvent -= handler;
    }

    /// <summary>
    /// Raises the one target event the comparison of the value with the target (as CompareTo
    /// gives it) calls for.
    /// </summary>
    protected void RaiseTargetEvent(int comparison)
    {
        OnDataTargetEvent handler = greaterThanTargetEvent;
        if(comparison == 0)
        {
            handler = equalToTargetEvent;
        }
        else if(comparison < 0)
        {
            handler = lessThanTargetEvent;
        }

        if(handler != null)
        {
            handler(this, key, collection, type);
        }
    }
}
