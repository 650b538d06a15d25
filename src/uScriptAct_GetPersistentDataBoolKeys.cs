/*
 * Returns the keys of the bools stored in a collection for a data type as a string array. It asks
 * the PersistentData instance when one exists and always hands back a non-null array.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using UnityEngine;

[NodeToolTip("Returns a list of string key values for a given Collection.")]
[FriendlyNameAttribute("Get Persistent Bool Keys", "Returns a list of string key values for a given Collection.")]
[NodePath("Actions/Persistent Data/Bool")]
[NodeCopyright("Copyright 2014 by Example Games Studio")]

public class uScriptAct_GetPersistentDataBoolKeys : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([DefaultValue("Default")] [FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")] PersistentData.DataType type, [FriendlyNameAttribute("Key(s)", "The returned list of string keys.")] out string[] keyData)
    {
        List<string> storedKeys = null;

        if (PersistentData.InstanceExists)
        {
            storedKeys = PersistentData.Instance.GetBoolKeys(collection, type);
        }

        // The caller gets an empty array when no instance exists or the lookup returns null, and
        // otherwise a new array built from the returned list.
        keyData = storedKeys != null ? storedKeys.ToArray() : new string[0];
    }
}
