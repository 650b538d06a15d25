/*
 * Action node that interpolates between two vectors by a time value and outputs the point, with
 * Out always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Linearly interpolates from Vector A to Vector B at a specified time.")]
[NodePath("Actions/Math/Vectors")]
[FriendlyName("Lerp (Vector3)", "Linearly interpolates from Vector A to Vector B at a specified time.")]
public class uScriptAct_LerpVector3 : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("A", "The first variable.")] Vector3 A, [FriendlyName("B", "The second variable.")] Vector3 B, [FriendlyName("Time", "The time parameter for the linear interpolation.")] float time, [FriendlyName("Result", "The resulting Vector from linear interpolation from Vectors A to B at Time.")] out Vector3 result)
    {
        // Vector3.Lerp clamps time to 0..1; A (0,0,0) and B (10,0,0) at 0.5 give (5,0,0).
        result = Vector3.Lerp(A, B, time);
    }
}
