/*
 * Reads a persistent bool for a key, collection and data type into valueData, falling back to
 * defaultValue when nothing is found or no instance exists. The element found is kept in a field
 * and reused on later calls while the key, collection and type stay the same, and it is looked up
 * again once it is flagged Removed. With DataType.All no lookup is made, so the output comes from
 * any element still cached from an earlier call, or else from the default.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Returns the Value associated with the specified Key (if found).")]
[FriendlyNameAttribute("Get Persistent Bool", "Returns the Value associated with the specified Key (if found).")]
[NodePath("Actions/Persistent Data/Bool")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]

public class uScriptAct_GetPersistentDataBool : uScriptLogic
{	
    /// <summary>
    /// Element from the last lookup; it is null when the value was not found or after the cache was
    /// reset.
    /// </summary>
    private PersistentData.DataBase<bool> dataElement;
    private string cachedKey;
    private string cachedCollection;
    /// <summary>
    /// Overwritten in the reset block even when the type is All, so a later specific type is
    /// compared against All.
    /// </summary>
    private PersistentData.DataType cachedType;

    public bool Out
    {
        get
        {
            return true;
        }
    }
    
    public void In([FriendlyNameAttribute("Key", "The string Key associated with the desired data.")] string keyName, [FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")] [SocketStateAttribute(false, false)] [DefaultValue("Default")] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")] [SocketStateAttribute(false, false)] PersistentData.DataType type, [FriendlyNameAttribute("Default Value", "(optional) Allows you to specify a value to return if the actual value is not found. Will return false if not specified.")] [SocketStateAttribute(false, false)] [DefaultValue(false)] bool defaultValue, [FriendlyNameAttribute("Value", "The returned value.")] out bool valueData)
	{
        // Assigned first so every path leaves a value in the out parameter; a default of false
        // with no instance returns false.
        valueData = defaultValue;

        // The cached element belongs to a single key, collection and data type. Changing any of
        // them forces a new lookup; DataType.All keeps the element cached before it.
        if (keyName != cachedKey || collection != cachedCollection || (type < PersistentData.DataType.All && type != cachedType))
        {
            dataElement = null;
            cachedKey = keyName;
            cachedCollection = collection;
            cachedType = type;
        }

        if (PersistentData.InstanceExists)
        {
            if (type < PersistentData.DataType.All)
            {
                // An element flagged Removed is fetched again instead of being read.
                if (dataElement == null || dataElement.Removed)
                {
                    dataElement = PersistentData.Instance.GetBoolElementForCaching(keyName, collection, type);
                }
            }

            // A found element overrides the default. With DataType.All this reads whatever element
            // is still cached, even one flagged Removed.
            if (dataElement != null)
            {
                valueData = dataElement.DataValue;
            }
        }
    }
}
