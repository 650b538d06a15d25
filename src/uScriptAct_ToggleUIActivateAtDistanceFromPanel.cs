/*
 * Enables, disables or flips the UIActivateAtDistanceFromPanel component on a target object
 * through three inputs, and reports which action succeeded through TurnedOn, TurnedOff and
 * Toggled. Each input first clears all three flags, so at most one flag is true, and only for the
 * most recent call. A null target or a missing component leaves all three flags false. OnDisable
 * also clears the flags.
 */
using System;
using System.ComponentModel.Design;
using UnityEngine;

[NodeToolTip("Toggles the enabled state of the UI Activate At Distance From Panel component attached to a Target Game Object.")]
[FriendlyNameAttribute("Toggle UI Activate At Distance", "Toggles the enabled state of the UI Activate At Distance From Panel component attached to a Target Game Object.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2014 by Example Games Studio")]

public class uScriptAct_ToggleUIActivateAtDistanceFromPanel : uScriptLogic
{
	/// <summary>
	/// Result flags read by the output properties; they are protected, so subclasses can read and
	/// set them.
	/// </summary>
	protected bool toggledOn = false;
	protected bool toggledOff = false;
	protected bool toggled = false;
	
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	[FriendlyNameAttribute("Turned On")]
	public bool TurnedOn
	{
		get
		{
			return toggledOn;
		}
	}
	
	[FriendlyNameAttribute("Turned Off")]
	public bool TurnedOff
	{
		get
		{
			return toggledOff;
		}
	}
	
	[FriendlyNameAttribute("Toggled")]
	public bool Toggled
	{
		get
		{
			return toggled;
		}
	}
	
	
	[FriendlyNameAttribute("Turn On")]
	public void TurnOn([FriendlyNameAttribute("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
	{
		// Cleared before the checks so that a failed call does not leave an earlier success
		// showing.
		toggledOn = toggledOff = toggled = false;
		
		if (target == null)
		{
			return;
		}
		
		UIActivateAtDistanceFromPanel modComp = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (modComp == null)
		{
			return;
		}
		
		// Sets enabled to true even if it was already true, and still reports TurnedOn.
		modComp.enabled = true;
		toggledOn = true;
	}
	
	[FriendlyNameAttribute("Turn Off")]
	public void TurnOff([FriendlyNameAttribute("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
	{
		toggledOn = toggledOff = toggled = false;
		
		if (target == null)
		{
			return;
		}
		
		UIActivateAtDistanceFromPanel modComp = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (modComp == null)
		{
			return;
		}
		
		// Sets enabled to false even if it was already false, and still reports TurnedOff.
		modComp.enabled = false;
		toggledOff = true;
	}
	
	[FriendlyNameAttribute("Toggle")]
	public void Toggle([FriendlyNameAttribute("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
	{
		toggledOn = toggledOff = toggled = false;
		
		if (target == null)
		{
			return;
		}
		
		UIActivateAtDistanceFromPanel modComp = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (modComp == null)
		{
			return;
		}
		
		// Flips the current state, so enabled becomes disabled and the reverse. Toggled only says
		// that a flip happened, not which way it went.
		modComp.enabled = !modComp.enabled;
		toggled = true;
	}
	
	/// <summary>
	/// Clears all three flags so none stays true after this runs.
	/// </summary>
	public void OnDisable()
	{
		toggledOn = toggledOff = toggled = false;
	}
}
