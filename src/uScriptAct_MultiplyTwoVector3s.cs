/*
 * Action node that multiplies two Vector3 inputs axis by axis and writes the product to Result.
 * Out is always true, so control passes straight on after In.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodePath("Actions/Math/Vectors")]
[NodeCopyright("Copyright 2014 by Example Games Inc")]
[FriendlyNameAttribute("Multiply Vector3 (Two)", "Multiplies Vector3 variables together and returns the result.\n\n[ A + B ].")]
[NodeToolTip("Multiplies two Vector3 variables together and returns the result.")]
public class uScriptAct_MultiplyTwoVector3s : uScriptLogic
{        
    public uScriptAct_MultiplyTwoVector3s ()
	{
	}
    
    public bool Out
    {
        get
        {
            return true;
        }
    }

	public void In([FriendlyNameAttribute("A", "The first variable.")] Vector3 A, 
       [FriendlyNameAttribute("B", "The second variable.")] Vector3 B, 
       [FriendlyNameAttribute("Result", "The Vector3 result of the operation.")] out Vector3 Result)
    {
        // Each axis is multiplied on its own, not as a dot or cross product. For example, A
        // (1,2,3) and B (4,5,6) give (4,10,18).
        Result.x = A.x * B.x;
        Result.y = A.y * B.y;
        Result.z = A.z * B.z;
    }
}
