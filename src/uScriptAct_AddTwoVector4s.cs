/*
 * Adds two Vector4 inputs component by component and writes the sum to Result. Out always returns
 * true, so the node never branches.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Adds two Vector4 variables together and returns the result.")]
[FriendlyNameAttribute("Add Vector4 (Two)", "Adds Vector4 variables together and returns the result.\n\n[ A + B ].")]
[NodePath("Actions/Math/Vectors")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AddTwoVector4s : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In(	[FriendlyNameAttribute("A", "The first variable.")]
               Vector4 A
			 , [FriendlyNameAttribute("B", "The second variable.")]
               Vector4 B
			 ,
			   [FriendlyNameAttribute("Result", "The Vector4 result of the operation.")]
               out Vector4 Result)
   {
      // All four components are summed separately: (1, 2, 3, 4) + (1, 1, 1, 1) gives (2, 3, 4, 5).
      Result = A + B;
   }
}
