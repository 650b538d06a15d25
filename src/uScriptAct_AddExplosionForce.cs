/*
 * Applies a Unity explosion force to the Rigidbody of a given Game Object, passing position,
 * radius, upward modifier and force mode straight through to Rigidbody.AddExplosionForce. A
 * missing target, or a target without a Rigidbody, is ignored without error, and Out always reads
 * true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Physics")]

[NodeToolTip("Applies an Explosion Force to the specified Game Object.")]
[FriendlyNameAttribute("Add Explosion Force", "Applies an Explosion Force to the specified Game Object. Target must have a Rigidbody Component in order to recieve a force.")]
public class uScriptAct_AddExplosionForce : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In([FriendlyNameAttribute("Target", "Game Object that will receive the Explosion Force.")] GameObject Target, 
				   [FriendlyNameAttribute("Force", "The magnitude of the Explosion Force to be applied to the Target Game Object's Rigidbody.")] float Force, 
				   [FriendlyNameAttribute("Position", "The location of the center of the Explosion Force.")] Vector3 ForcePosition, 
				   [FriendlyNameAttribute("Radius", "The radial range of the Explosion Force. If 0.0f then the full Force will be applied to the Target Game Object's Rigidbody.")] float Radius, 
				   [SocketStateAttribute(false,false)][FriendlyNameAttribute("Upward Modifier", "The vertical offset to be applied to the radial Force from the center of the Explosion Force (Position).")] float UpwardsModifier, 
				   [DefaultValue(ForceMode.Force)][SocketStateAttribute(false,false)][FriendlyNameAttribute("ForceMode Type", "Specifies the ForceMode to use.\t.")] ForceMode ForceModeType)
	{
		if (Target == null)
		{
			return;
		}

		Rigidbody body = Target.GetComponent<Rigidbody>();
		// Without a Rigidbody nothing can receive the force, so the call ends with no effect.
		if (body == null)
		{
			return;
		}

		// Unity weakens the force with distance from ForcePosition inside Radius, while
		// UpwardsModifier moves the apparent centre down so the push gains lift.
		body.AddExplosionForce(Force, ForcePosition, Radius, UpwardsModifier, ForceModeType);
	}
}
