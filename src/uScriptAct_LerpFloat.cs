/*
 * Action node that interpolates between two floats by a time value, always continuing through Out.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Linearly interpolates from float A to float B at a specified time.")]
[NodePath("Actions/Math/Float")]
[FriendlyName("Lerp (Float)", "Linearly interpolates from float A to float B at a specified time.")]
public class uScriptAct_LerpFloat : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("A", "The first variable.")] float A, [FriendlyName("B", "The second variable.")] float B, [FriendlyName("Time", "The time parameter for the linear interpolation.")] float time, [FriendlyName("Result", "The resulting float from linear interpolation from float A to float B at Time.")] out float result)
    {
        // Mathf.Lerp clamps time to 0..1: A=10, B=20 and time 0.3 give 13, while time 2 gives 20.
        result = Mathf.Lerp(A, B, time);
    }
}
