/*
 * Action node that returns the world position at a parameter along a Spline, caching the last
 * target and its Spline so repeated calls on the same object skip GetComponent; Out is always
 * true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Returns position on the Target Super Spline at a given spline parameter.")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Position", "Returns position on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplinePositionAtParam : uScriptLogic
{
    /// <summary>
    /// Cache pair: cachedComp is the Spline found on cachedObj, and both are written only after a
    /// non-null lookup.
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
                   [FriendlyName("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline position queries.")] float parameter,
                   [FriendlyName("Position", "The world position vector on the Target Spline at the specified Parameter.")] out Vector3 position)
    {
        position = Vector3.zero;
        if (splineObject == null)
        {
            return;
        }

        // A matching object reuses the stored component; a different object triggers a fresh
        // lookup, and a null result leaves the previous cache untouched.
        Spline spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        cachedObj = splineObject;
        cachedComp = spline;

        position = spline.GetPositionOnSpline(parameter);
    }
}
