/*
 * Tells the Voxel Root component on a target to reset its mesh optimization data, optionally
 * re-enabling the renderers of the Voxels that were combined. A missing target or component ends
 * the call silently; Out always reads true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Resets the mesh optimization data associated with a Voxel Root.")]
[FriendlyNameAttribute("Reset Root", "Resets the mesh optimization data associated with a Voxel Root.")]
public class uScriptAct_ResetVoxelRoot : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel Root component.")] GameObject voxelObject, 
				   [FriendlyNameAttribute("Re-Enable Renderers", "Should the Voxel Root component's re-enable the renderers of Voxels that were part of its combine mesh.")][SocketStateAttribute(false,false)] bool enableRenderers)
	{
		if (voxelObject == null)
		{
			return;
		}
		
		VoxelRoot voxelRoot = voxelObject.GetComponent<VoxelRoot>();
		if (voxelRoot == null)
		{
			return;
		}
		
		// enableRenderers goes through unchanged and decides whether Voxel renderers are switched
		// back on.
		voxelRoot.Reset(enableRenderers);
	}
}
