/*
 * Forwards a Root Game Object to the Voxel Root component on a target so that component can set up
 * mesh optimization data for the Voxels under that root. A missing target or component ends the
 * call silently; Out always reads true.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]

[NodeToolTip("Configures Voxel Root mesh optimization data for child Voxels of a Root Game Object.")]
[FriendlyNameAttribute("Configure Root", "Configures Voxel Root mesh optimization data for child Voxels of a Root Game Object.")]
public class uScriptAct_ConfigureVoxelRoot : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel Root component.")] GameObject voxelObject, 
	               [FriendlyNameAttribute("Root", "The Root Game Object that is parent to Game Object(s) containing Voxel components.")] GameObject rootObject)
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
		
		// rootObject is forwarded as given, including null.
		voxelRoot.Configure(rootObject);
	}
}
