using UnityEngine;

/// <summary>
/// A change to one int of the persistent data: the value is set, or added to what is stored (a
/// missing key counts as 0). With DataType.All both slots are changed.
/// </summary>
public class PersistentDataModifier : MonoBehaviour
{
    public string key;
    public string collection = "Default";
    public PersistentData.DataType type;
    public int value;
    public bool addValue;

    /// <summary>
    /// Applies the change; false when there is no PersistentData to apply it to.
    /// </summary>
    public bool ApplyModification()
    {
        if(!PersistentData.InstanceExists)
        {
            return false;
        }

        foreach(PersistentData.DataType slot in PersistentData.Slots(type))
        {
            int stored = 0;
            PersistentData.DataBase<int> element = PersistentData.Instance.GetIntElementForCaching(key, collection, slot);
            if(addValue && element != null)
            {
                stored = element.DataValue;
            }

            PersistentData.Instance.SetInt(key, collection, slot, stored + value);
        }

        return true;
    }
}
