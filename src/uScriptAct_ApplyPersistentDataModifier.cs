/*
 * Looks for a PersistentDataModifier component on the target object and runs its
 * ApplyModification. The result is exposed through the Success and Failure outputs, which are
 * always opposite to each other.
 */
using System;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Applies a Persistent Data Modifer component on a Target Game Object.")]
[FriendlyNameAttribute("Apply Persistent Data Modifier", "Applies a Persistent Data Modifer component on a Target Game Object.")]
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2013 by Example Games Studio")]

public class uScriptAct_ApplyPersistentDataModifier : uScriptLogic
{
	/// <summary>
	/// Reset to false at the start of every In call, so a null target or a missing component
	/// reports Failure. It is also false before the first call, so Failure reads true until then.
	/// </summary>
	private bool modSuccessful = false;
	
	[FriendlyNameAttribute("Success")]
	public bool Success
	{
		get
		{
			return modSuccessful;
		}
	}
	
	[FriendlyNameAttribute("Failure")]
	public bool Failure
	{
		get
		{
			return !modSuccessful;
		}
	}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Target", "The Target GameObject that must contain a Persistent Data Modifier component.")] GameObject modifierObject)
	{
		modSuccessful = false;
		
		
		if (modifierObject == null)
		{
			return;
		}
		
		PersistentDataModifier modifierComp = modifierObject.GetComponent<PersistentDataModifier>();
		if (modifierComp == null)
		{
			return;
		}
		
		// Success carries whatever ApplyModification returns.
		modSuccessful = modifierComp.ApplyModification();
	}
}
