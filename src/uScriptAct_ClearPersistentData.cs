/*
 * Clears the in-memory persistent data for the chosen data type, which defaults to All, through
 * the PersistentData instance. It does nothing when no instance exists.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Clears all persistent data in memory.")]
[FriendlyNameAttribute("Clear All Persistent Data", "Clears all persistent data in memory.")]
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]
public class uScriptAct_ClearPersistentData : uScriptLogic {
    
    
    /// <summary>
    /// Always true, whether or not anything was cleared.
    /// </summary>
    public bool Out 
    {
        get {
            return true;
        }
    }
    
    public void In([DefaultValue(PersistentData.DataType.All)] [SocketStateAttribute(false, false)] [FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")]
 PersistentData.DataType type) {
        if (PersistentData.InstanceExists)
        {
            PersistentData.Instance.Clear(type);
        }
    }
}
