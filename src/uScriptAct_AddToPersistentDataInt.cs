/*
 * Adds an int to a persistent int stored under a key and collection. It works either on one data
 * type or, when the type is DataType.All, on every data type index below All. Elements found by
 * lookup are cached per data type and reused while the key and collection stay the same. A value
 * that is not found is created as the default plus the amount, and a found one is updated through
 * its own SetValue. Nothing is written when no PersistentData instance exists, and Out is always
 * true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Adds a value to the Value associated with the specified Key (if found).")]
[FriendlyNameAttribute("Add To a Persistent Int", "Adds a value to the Value associated with the specified Key (if found).")]
[NodePath("Actions/Persistent Data/Int")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]
public class uScriptAct_AddToPersistentDataInt : uScriptLogic {
    
    /// <summary>
    /// Key and collection that the cached elements belong to; a change in either one empties the
    /// whole cache.
    /// </summary>
    private string cachedKey;
    private string cachedCollection;
    /// <summary>
    /// One cached element per data type, indexed by the integer value of the DataType; a null slot
    /// means the value has not been looked up yet or was not found.
    /// </summary>
    private PersistentData.DataBase<int>[] dataElements = new PersistentData.DataBase<int>[2];
    
    public bool Out 
    {
        get { return true; }
    }
    
    public void In([FriendlyNameAttribute("Key", "The string Key associated with the desired data.")] string keyName, [FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")] [DefaultValue("Default")] [SocketStateAttribute(false, false)] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")] [SocketStateAttribute(false, false)]  PersistentData.DataType type, [FriendlyNameAttribute("Value To Add", "The value to add to the value associated with the Key.")] int valueToAdd, [FriendlyNameAttribute("Default Value", "(optional) Allows you to specify a value to return if the actual value is not found. Will return 0 if not specified.")] [DefaultValue(0)] [SocketStateAttribute(false, false)] int defaultValue) {
        
        // Clearing every slot stops an element cached for one key from being changed when another
        // key is given. The cached names are updated even when no instance exists.
        if (keyName != cachedKey || collection != cachedCollection)
        {
            for (PersistentData.DataType index = 0; index < PersistentData.DataType.All; ++index)
            {
                dataElements[(int)index] = null;
            }
            cachedKey = keyName;
            cachedCollection = collection;
        }

        if (PersistentData.InstanceExists)
        {
            if (type != PersistentData.DataType.All)
            {
                int index = (int)type;
                // An element flagged Removed is looked up again rather than reused.
                if (dataElements[index] == null || dataElements[index].Removed)
                {
                    dataElements[index] = PersistentData.Instance.GetIntElementForCaching(keyName, collection, type);
                }
                // Not found: a default of 10 and an amount of 5 store 15. The slot stays null, so
                // the next call repeats the lookup.
                if (dataElements[index] == null)
                {
                    PersistentData.Instance.SetInt(keyName, collection, type, defaultValue + valueToAdd);
                }
                else if (dataElements[index].Removed == false)
                {
                    // Found: a stored 7 plus an amount of -2 writes 5. In C#'s default unchecked
                    // context, a sum past int range wraps around. If the element is still flagged
                    // Removed, nothing is written.
                    dataElements[index].SetValue(keyName, collection, type, dataElements[index].DataValue + valueToAdd);
                }
            }
            else
            {
                // DataType.All applies the same steps to each data type in turn, so the amount is
                // added once per type.
                for (PersistentData.DataType index = 0; index < PersistentData.DataType.All; ++index)
                {
                    int intIndex = (int)index;
                    if (dataElements[intIndex] == null || dataElements[intIndex].Removed)
                    {
                        dataElements[intIndex] = PersistentData.Instance.GetIntElementForCaching(keyName, collection, index);
                    }
                    if (dataElements[intIndex] == null)
                    {
                        PersistentData.Instance.SetInt(keyName, collection, index, defaultValue + valueToAdd);
                    }
                    else if (dataElements[intIndex].Removed == false)
                    {
                        dataElements[intIndex].SetValue(keyName, collection, index, dataElements[intIndex].DataValue + valueToAdd);
                    }
                }
            }
        }
    }
}
