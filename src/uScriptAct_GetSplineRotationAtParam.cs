/*
 * Action node that returns the rotation at a parameter along a Spline, with identity as the result
 * when no target or Spline is found and Out always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Returns rotation on the Target Super Spline at a given spline parameter.")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Rotation", "Returns rotation on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplineRotationAtParam : uScriptLogic
{
    /// <summary>
    /// Holds the last target and its Spline so calls on the same object reuse the component instead
    /// of calling GetComponent again.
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
                   [FriendlyName("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline rotation queries.")] float parameter,
                   [FriendlyName("Rotation", "The rotation quaternion on the Target Spline at the specified Parameter.")] out Quaternion rotation)
    {
        rotation = Quaternion.identity;
        if (splineObject == null)
        {
            return;
        }

        // A cache hit happens only when the passed object is the stored one; otherwise the
        // component is looked up and, if found, becomes the new cache.
        Spline spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        cachedObj = splineObject;
        cachedComp = spline;

        rotation = spline.GetOrientationOnSpline(parameter);
    }
}
