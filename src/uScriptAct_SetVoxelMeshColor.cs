/*
 * Sets the mesh color on the Voxel component of a target Game Object. A null target, or one
 * without a Voxel component, ends the call silently, and Out always reads true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Sets a Voxel instance's mesh color.")]
[FriendlyNameAttribute("Set Mesh Color", "Sets a Voxel instance's mesh color.")]
public class uScriptAct_SetVoxelMeshColor : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel component.")] GameObject voxelObject, 
	               [FriendlyNameAttribute("Mesh Color", "The desired mesh color to be assigned to the Voxel component's vertice colors.")] Color meshColor)
	{
		if (voxelObject == null)
		{
			return;
		}
		
		Voxel voxel = voxelObject.GetComponent<Voxel>();
		if (voxel == null)
		{
			return;
		}
		
		// The effect of the assignment depends on the Voxel.MeshColor setter.
		voxel.MeshColor = meshColor;
	}
}
