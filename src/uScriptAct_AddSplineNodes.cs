/*
 * Inserts the SplineNode components found on a set of Game Objects into a Super Spline's node list
 * at one position, keeping the order of the input array. Null entries and objects without a
 * SplineNode are skipped. The spline is rebuilt only when asked and only if at least one node went
 * in; Out always reads true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/SuperSplines")]

[NodeToolTip("Adds node(s) to a Target Super Spline's node list from the specified index onward. The new node Game Object(s) must contain Spline Node components.")]
[FriendlyNameAttribute("Add Node(s)", "Adds node(s) to a Target Super Spline's node list from the specified index onward. The new node Game Object(s) must contain Spline Node components.")]
public class uScriptAct_AddSplineNodes : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject, 
	               [FriendlyNameAttribute("Nodes To Add", "The list of Game Objects representing the new Spline Nodes to add to the Target Super Spline.")] GameObject[] nodes,
				   [DefaultValue(-1)][FriendlyNameAttribute("Index", "The index at which the new Spline Nodes will be added to the Target Super Spline's node list. If Index is -1 then the Nodes To Add will be appended to the end of the Target Super Spline's node list.")] int index,
				   [SocketStateAttribute(false,false)][FriendlyNameAttribute("Update", "Should the Target Super Spline be updated after the Nodes To Add have been added?")] bool updateSpline)
	{
		if (splineObject == null)
		{
			return;
		}
		
		if (nodes == null)
		{
			return;
		}
		
		Spline spline = splineObject.GetComponent<Spline>();
		if (spline == null)
		{
			return;
		}
		
		// -1 appends; any other value is clamped to the list. Example with 4 existing nodes: 10
		// becomes 4, -5 becomes 0.
		index = index == -1 ? spline.splineNodesArray.Count : Mathf.Clamp(index, 0, spline.splineNodesArray.Count);
		
		int nodesAdded = 0;
		SplineNode node = null;
		// Walking backwards while inserting at a fixed index keeps input order: nodes A, B, C are
		// inserted as C, then B, then A, leaving A, B, C.
		for (int i = nodes.Length - 1; i > -1; i--)
		{
			if (nodes[i] == null)
			{
				continue;
			}
			
			node = nodes[i].GetComponent<SplineNode>();
			if (node == null)
			{
				continue;
			}
			
			// Nodes already in the list are not checked for, so the same node can end up listed
			// twice.
			spline.splineNodesArray.Insert(index, node);
			nodesAdded++;
		}
		
		// Skips the rebuild when every entry was null or lacked a SplineNode.
		if (updateSpline && nodesAdded > 0)
		{
			spline.UpdateSpline();
		}
	}
}
