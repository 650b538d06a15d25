/*
 * Action node that collects the GameObject behind every node of a Spline component into an array
 * and reports its length. A reusable list field gathers the objects and is cleared on each call,
 * and a missing object or Spline yields an empty array and a count of 0; Out is always true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/SuperSplines")]
[FriendlyName("Get Node List", "Returns the list of Game Objects respresenting a Spline Nodes on a Target Super Spline.")]
[NodeToolTip("Returns the list of Game Objects respresenting a Spline Nodes on a Target Super Spline.")]
public class uScriptAct_GetSplineNodes : uScriptLogic
{
    /// <summary>
    /// Scratch buffer reused across calls; only its array copy leaves the node, so later calls do
    /// not change arrays already handed out.
    /// </summary>
    private List<GameObject> nodeObjects = new List<GameObject>();

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject,
                   [FriendlyName("Nodes", "The list of Game Objects representing the Spline Nodes.")] out GameObject[] nodes,
                   [SocketState(false, false)][FriendlyName("Node Count", "The number of Game Objects contained in the returned Nodes list.")] out int nodeCount)
    {
        nodeObjects.Clear();
        if (splineObject == null)
        {
            nodes = new GameObject[0];
            nodeCount = 0;
            return;
        }

        Spline spline = splineObject.GetComponent<Spline>();
        if(spline == null)
        {
            nodes = new GameObject[0];
            nodeCount = 0;
            return;
        }

        for (int curNode = 0; curNode < spline.splineNodesArray.Count; curNode++)
        {
            nodeObjects.Add(spline.splineNodesArray[curNode].gameObject);
        }

        nodes = nodeObjects.ToArray();
        nodeCount = nodes.Length;
    }
}
