/*
 * Asks the Voxel Node on a target Game Object to search for adjacent nodes within a radius,
 * defaulting to 1.1. A null target, or one without a Voxel Node component, ends the call silently,
 * and Out always reads true.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Initiate a search for adjacent Voxel Nodes in the Target nodes.")]
[FriendlyNameAttribute("Find Adjacent Nodes", "Initiate a search for adjacent Voxel Nodes in the Target nodes.")]
public class uScriptAct_FindAdjacentVoxelNodes : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel Node component.")] GameObject voxelObject, 
	               [DefaultValue(1.1f)][FriendlyNameAttribute("Search Radius", "The radius around the Target Game Object that will be search for adjacent Voxel Nodes.")][SocketStateAttribute(false,false)] float adjacentRadius)
	{
		if (voxelObject == null)
		{
			return;
		}
		
		VoxelNode voxelNode = voxelObject.GetComponent<VoxelNode>();
		if (voxelNode == null)
		{
			return;
		}
		
		// The radius goes through unchanged; how the search uses it is up to VoxelNode.
		voxelNode.FindAdjacentNodes(adjacentRadius);
	}
}
