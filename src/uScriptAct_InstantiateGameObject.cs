/*
 * Action node that clones a GameObject at a given world position and rotation and passes out the
 * copy, optionally dropping the (Clone) suffix Unity adds to the name; a null target gives a null
 * instance and Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodeToolTip("Instantiates a new instance of the Target Game Object.")]
[NodePath("Actions/GameObjects")]
[FriendlyName("Instantiate", "Instantiates a new instance of the Target Game Object.")]
public class uScriptAct_InstantiateGameObject : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that will be the source for the new instantiated Game Object instance.")] GameObject target,
                   [SocketState(false, false)][FriendlyName("New Instance Position", "The world position at which the new Game Object instance will be created.")] Vector3 position,
                   [SocketState(false, false)][FriendlyName("New Instance Rotation", "The rotation to be applied to the new Game Object instance.")] Quaternion rotation,
                   [DefaultValue(false)][SocketState(false, false)][FriendlyName("Include Clone Suffix", "Should the new Game Object instance's name include the standard Unity suffix of (clone)?")] bool includeCloneSuffix,
                   [FriendlyName("New Instance", "The new instantiated Game Object instance of the Target Game Object.")] out GameObject instance)
    {
        instance = null;
        if (target == null)
        {
            return;
        }

        // The as cast leaves instance null rather than throwing if the returned Object is not a
        // GameObject.
        instance = UnityEngine.GameObject.Instantiate(target, position, rotation) as GameObject;
        if (instance != null)
        {
            if (!includeCloneSuffix)
            {
                // Copying the source name replaces Unity's default name, e.g. Enemy(Clone) becomes
                // Enemy, so several clones can share one name.
                instance.name = target.name;
            }
        }
    }
}
