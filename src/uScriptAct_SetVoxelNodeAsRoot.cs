/*
 * Sets the root flag on the Voxel Node component of a target Game Object to the given boolean, so
 * it can be cleared as well as set. A missing target or component ends the call silently, and Out
 * always reads true.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Flags the Target Voxel Node as a Root node.")]
[FriendlyNameAttribute("Set Node As Root Node", "Flags the Target Voxel Node as a Root node.")]
public class uScriptAct_SetVoxelNodeAsRoot : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel Node component.")] GameObject voxelObject, 
	               [FriendlyNameAttribute("Is Root", "The state of the Root node flag on the Target Game Object's Voxel Node.")] bool rootState)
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
		
		// What IsRoot changes is up to the VoxelNode property setter.
		voxelNode.IsRoot = rootState;
	}
}
