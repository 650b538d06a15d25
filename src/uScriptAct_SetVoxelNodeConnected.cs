/*
 * Sets the connected flag on the Voxel Node component of a target Game Object to the given
 * boolean, so it can be cleared as well as set. A missing target or component ends the call
 * silently, and Out always reads true.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Flags the Target Voxel Node as 'connected'.")]
[FriendlyNameAttribute("Set Node Connected", "Flags the Target Voxel Node as 'connected'.")]
public class uScriptAct_SetVoxelNodeConnected : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel Node component.")] GameObject voxelObject, 
	               [FriendlyNameAttribute("Is Connected", "The state of the Connected flag on the Target Game Object's Voxel Node.")] bool connected)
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
		
		// What Connected changes is up to the VoxelNode property setter.
		voxelNode.Connected = connected;
	}
}
