/*
 * Action node that scales a Vector2 by a float and returns the scaled vector in Result. Out is
 * always true, so control continues after each In call.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodeCopyright("Copyright 2014 by Example Games Inc")]
[FriendlyNameAttribute("Multiply Vector2 With Float", "Multiplies a Vector2 with a Float. This is useful for multiplying things like Delta Time with a Vector2 velocity for example.")]
[NodePath("Actions/Math/Vectors")]
[NodeToolTip("Multiplies a Vector2 with a Float.")]
public class uScriptAct_MultiplyVector2WithFloat : uScriptLogic
{
    public uScriptAct_MultiplyVector2WithFloat()
    {
	}

    public bool Out
    {
        get
        {
            return true;
        }
    }

	public void In([FriendlyNameAttribute("Vector2", "The Vector2 you wish to multiple with.")] Vector2 targetVector2, [FriendlyNameAttribute("Float", "The Float you wish to multiple with.")] float targetFloat, [FriendlyNameAttribute("Result", "The Vector2 result of the operation.")] out Vector2 Result)
    {
		// Both components are scaled by the same factor. For example, (2, -3) times 0.5 gives (1,
		// -1.5), and a factor of 0 gives (0, 0).
		Result = ( targetVector2 * targetFloat );
    }
}
