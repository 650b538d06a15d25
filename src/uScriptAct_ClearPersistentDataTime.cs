/*
 * Clears persistent time values, which are stored through the long accessors, for a list of keys
 * in one collection and data type. Each key is either removed or overwritten with a reset value,
 * and the call does nothing without a PersistentData instance or a key array.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[FriendlyNameAttribute("Clear Persistent Time", "Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[NodePath("Actions/Persistent Data/Time")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]

public class uScriptAct_ClearPersistentDataTime : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// The reset value arrives as an int and is widened to long when it is stored, so a reset
    /// written through this node always lies within int range.
    /// </summary>
    public void In([FriendlyNameAttribute("Key(s)", "The string Key associated with the data to be cleared.")] string[] keyNames, [FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")] [DefaultValue("Default")] [SocketStateAttribute(false, false)] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")] [SocketStateAttribute(false, false)] PersistentData.DataType type, [FriendlyNameAttribute("Remove Values", "(optional) Indicates that the values associated with the Key(s) should be removed from Persistent Data.")] [SocketStateAttribute(false, false)] bool removeValues, [FriendlyNameAttribute("Reset Value", "(optional) Allows for a specific reset value for the data associate with the Key(s).\nNOTE - downcasting to int due to uScript not supporting long int variables.")] [DefaultValue(0)] [SocketStateAttribute(false, false)] int resetValue)
    {
        // A null key array or a missing instance makes the call do nothing, and an empty array
        // loops zero times.
        if (PersistentData.InstanceExists && keyNames != null)
        {
            for (int i = 0; i < keyNames.Length; ++i)
            {
                // The removeValues flag is set once per call and covers every key. Removal goes
                // through RemoveLong, matching the SetLong used for resets.
                if (removeValues)
                {
                    PersistentData.Instance.RemoveLong(keyNames[i], collection, type);
                }
                else
                {
                    // Cast resetValue to long.
                    PersistentData.Instance.SetLong(keyNames[i], collection, type, resetValue);
                }
            }
        }
    }
}
