/*
 * Action node that returns both world position and rotation at a parameter along a Spline, reusing
 * the last GameObject and Spline pair to avoid repeated GetComponent calls; a missing object or
 * Spline yields zero position and identity rotation, and Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodeToolTip("Returns position and rotation on the Target Super Spline at a given spline parameter.")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Position and Rotation", "Returns position and rotation on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplinePositionRotationAtParam : uScriptLogic
{
    /// <summary>
    /// Last target and the Spline found on it; both are updated together only after a successful
    /// lookup.
    /// </summary>
    private GameObject cachedObj;
    private Spline cachedComp;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a SuperSpline Spline component.")] GameObject splineObject,
                   [FriendlyName("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline position and rotation queries.")] float parameter,
                   [FriendlyName("Position", "The world position vector on the Target Spline at the specified Parameter.")] out Vector3 position,
                   [FriendlyName("Rotation", "The rotation quaternion on the Target Spline at the specified Parameter.")] out Quaternion rotation)
    {
        position = Vector3.zero;
        rotation = Quaternion.identity;
        if (splineObject == null)
        {
            return;
        }

        Spline spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }
 
        cachedObj = splineObject;
        cachedComp = spline;

        // One call fills both outputs, overwriting the defaults set at the top.
        spline.GetPositionAndOrientationOnSpline(parameter, out position, out rotation);
    }
}
