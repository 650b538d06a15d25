/*
 * Adds two Vector3 inputs component by component and writes the sum to Result. Out always returns
 * true, so the node never branches.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Adds two Vector3 variables together and returns the result.")]
[FriendlyNameAttribute("Add Vector3 (Two)", "Adds Vector3 variables together and returns the result.\n\n[ A + B ].")]
[NodePath("Actions/Math/Vectors")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AddTwoVector3s : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In(	[FriendlyNameAttribute("A", "The first variable.")]
               Vector3 A
			 , [FriendlyNameAttribute("B", "The second variable.")]
               Vector3 B
			 ,
			   [FriendlyNameAttribute("Result", "The Vector3 result of the operation.")]
               out Vector3 Result)
   {
      // Each axis is added on its own: (1, 0, 2) + (0, 3, -2) gives (1, 3, 0).
      Result = A + B;
   }
}
