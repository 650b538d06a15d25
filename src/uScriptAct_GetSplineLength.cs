/*
 * Action node that outputs the Length of the Spline component on a GameObject, or 0 when the
 * object or component is absent; Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Length", "Returns the Target Super Spline's length.")]
[NodeToolTip("Returns the Target Super Spline's length.")]
public class uScriptAct_GetSplineLength : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject,
                   [FriendlyName("Length", "The length of the Target Super Spline.")] out float length)
    {
        // Assigned before the guards so the out parameter is set on every return path.
        length = 0f;
        if (splineObject == null)
        {
            return;
        }

        Spline spline = splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        length = spline.Length;
    }
}
