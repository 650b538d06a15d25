/*
 * Clears persistent floats for a list of keys in one collection and data type. Each key is either
 * removed or overwritten with a reset value, and the call does nothing without a PersistentData
 * instance or a key array.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[FriendlyNameAttribute("Clear Persistent Float", "Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[NodePath("Actions/Persistent Data/Float")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]
public class uScriptAct_ClearPersistentDataFloat : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }
    
    public void In([FriendlyNameAttribute("Key(s)", "The string Key associated with the data to be cleared.")] string[] keyNames, [FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")] [DefaultValue("Default")] [SocketStateAttribute(false, false)] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")] [SocketStateAttribute(false, false)] PersistentData.DataType type, [FriendlyNameAttribute("Remove Values", "(optional) Indicates that the values associated with the Key(s) should be removed from Persistent Data.")] [SocketStateAttribute(false, false)] bool removeValues, [FriendlyNameAttribute("Reset Value", "(optional) Allows for a specific reset value for the data associate with the Key(s).")] [DefaultValue(0.0f)] [SocketStateAttribute(false, false)] float resetValue) 
    {
        // A null key array or a missing instance makes the call do nothing, and an empty array
        // loops zero times.
        if (PersistentData.InstanceExists && keyNames != null)
        {
            for (int i = 0; i < keyNames.Length; ++i)
            {
                // The removeValues flag is set once per call and covers every key: either each
                // entry is removed, or each one is set to resetValue. With the flag off and the
                // default reset of 0.0, keys "a" and "b" both end up holding 0.0.
                if (removeValues)
                {
                    PersistentData.Instance.RemoveFloat(keyNames[i], collection, type);
                }
                else
                {
                    PersistentData.Instance.SetFloat(keyNames[i], collection, type, resetValue);
                }
            }
        }
    }
}
