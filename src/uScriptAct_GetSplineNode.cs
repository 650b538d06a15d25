/*
 * Action node that looks up the GameObject of the spline node at a given index in a Spline
 * component's node list, yielding null for a missing object, a missing Spline or an out-of-range
 * index; Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Node at Index", "Returns the Game Object respresenting a Spline Node on a Target Super Spline at a given node index.")]
[NodeToolTip("Returns the Game Object respresenting a Spline Node on a Target Super Spline at a given node index.")]
public class uScriptAct_GetSplineNode : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject,
                   [FriendlyName("Index", "The index of the desire Spline Node within Target Super Spline node list.")] int index,
                   [FriendlyName("Node", "The Game Object representing the Spline Node at the desired index.")] out GameObject node)
    {
        node = null;
        if (splineObject == null)
        {
            return;
        }

        Spline spline = splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        // Only indices 0 through Count-1 are read, so with 4 nodes an index of 4 or -1 gives null
        // instead of throwing.
        node = (index > -1 && index < spline.splineNodesArray.Count) ? spline.splineNodesArray[index].gameObject : null;
    }
}
