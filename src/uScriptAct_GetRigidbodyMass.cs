/*
 * Action node that reads the mass of a GameObject's Rigidbody and passes it out, with Out always
 * true whether or not a body is found.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Gets the mass of a Game Object's Rigidbody.")]
[NodePath("Actions/Physics")]
[FriendlyName("Get Rigidbody Mass", "Gets the mass of a Game Object's Rigidbody. If Target does not have a Rigidbody component then 0 will be returned.")]
public class uScriptAct_GetRigidbodyMass : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object from which the mass will be queried. It should contain a Rigidbody component.")] GameObject Target, [FriendlyName("Mass", "The mass of the Rigidbody component attached to Target.")] out float Mass)
    {
        // Zero is the result for a null target or a target without a Rigidbody, set before the
        // checks so each early return still assigns the out value.
        Mass = 0f;
        if (Target == null)
        {
            return;
        }

        Rigidbody rigidBody = Target.GetComponent<Rigidbody>();
        if (rigidBody == null)
        {
            return;
        }

        Mass = rigidBody.mass;
    }
}
