/*
 * Clears all persistent data of the given data type in one named collection, which defaults to
 * "Default". It does nothing when no PersistentData instance exists, and Out is always true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Clears persistent data in memory associated with the specified Collection.")]
[FriendlyNameAttribute("Clear Persistent Collection", "Clears persistent data in memory associated with the specified Collection.")]
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2015 by Example Games Studio")]
public class uScriptAct_ClearPersistentDataCollection : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Collection", "The Persistent Data Collection to be cleared.")] [DefaultValue("Default")] string collection, [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the data to be cleared.")] PersistentData.DataType type)
    {
        if (PersistentData.InstanceExists)
        {
            // Clearing works on the whole collection, unlike the per-key clear nodes that take key
            // arrays.
            PersistentData.Instance.Clear(collection, type);
        }
    }
}
