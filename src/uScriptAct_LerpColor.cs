/*
 * Action node that blends two colors component-wise by a time value and outputs the result, with
 * Out always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Linearly interpolates from Color A to Color B at a specified time.")]
[NodePath("Actions/Math/Color")]
[FriendlyName("Lerp (Color)", "Linearly interpolates from Color A to Color B at a specified time.")]
public class uScriptAct_LerpColor : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("A", "The first variable.")] Color A, [FriendlyName("B", "The second variable.")] Color B, [FriendlyName("Time", "The time parameter for the linear interpolation.")] float time, [FriendlyName("Result", "The resulting Vector from linear interpolation from Color A to B at Time.")] out Color result)
    {
        // Color.Lerp clamps time to 0..1, so 1.5 returns B; at 0.25 each channel is A plus a
        // quarter of B minus A.
        result = Color.Lerp(A, B, time);
    }
}
