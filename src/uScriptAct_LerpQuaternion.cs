/*
 * Action node that blends two rotations by a time value and outputs the result, with Out always
 * true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Linearly interpolates from Quaternion A to Quaternion B at a specified time.")]
[NodePath("Actions/Math/Quaternion")]
[FriendlyName("Lerp Quaternion", "Linearly interpolates from Quaternion A to Quaternion B at a specified time.")]
public class uScriptAct_LerpQuaternion : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("A", "The first variable.")] Quaternion A, [FriendlyName("B", "The second variable.")] Quaternion B, [FriendlyName("Time", "The time parameter for the linear interpolation.")] float time, [FriendlyName("Result", "The resulting Quaternion from linear interpolation from Quaternion A to B at Time.")] out Quaternion result)
    {
        // Quaternion.Lerp clamps time to 0..1 and normalizes after interpolating, so unlike Slerp
        // it does not turn at a constant angular speed.
        result = Quaternion.Lerp(A, B, time);
    }
}
