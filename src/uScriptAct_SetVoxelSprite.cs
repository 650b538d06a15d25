/*
 * Assigns a sprite by name to the Voxel component of a target Game Object. A null target, or one
 * without a Voxel component, ends the call silently, and Out always reads true.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Sets a Voxel instance's sprite.")]
[FriendlyNameAttribute("Set Sprite", "Sets a Voxel instance's sprite.")]
public class uScriptAct_SetVoxelSprite : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Voxel component.")] GameObject voxelObject, 
	               [FriendlyNameAttribute("Sprite Name", "The name of the desired sprite to be assigned to the Voxel component's sprite.")] string spriteName)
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
		
		// The name is passed as given, including null or empty; lookup is left to the
		// Voxel.SpriteName setter.
		voxel.SpriteName = spriteName;
	}
}
