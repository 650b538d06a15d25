/*
 * Action node that reports whether a GameObject's Rigidbody is kinematic, falling back to false
 * when the target or its Rigidbody is missing; Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Gets the Kinematic state of a Game Object's Rigidbody.")]
[NodePath("Actions/Physics")]
[FriendlyName("Get Rigidbody Kinematic", "Gets the Kinematic state of a Game Object's Rigidbody.")]
public class uScriptAct_GetRigidbodyKinematic : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object from which the Kinematic state will be queried. It must contain a Rigidbody component.")] GameObject Target, [FriendlyName("Is Kinematic", "The Kinematic state of the Target Game Object's Rigidbody.")] out bool kinematic)
    {
        // Set first so every early return leaves a defined value; false here cannot be told apart
        // from a real non-kinematic body.
        kinematic = false;
        if (Target == null)
        {
            return;
        }

        Rigidbody rigidBody = Target.GetComponent<Rigidbody>();
        if (rigidBody == null)
        {
            return;
        }

        kinematic = rigidBody.isKinematic;
    }
}
