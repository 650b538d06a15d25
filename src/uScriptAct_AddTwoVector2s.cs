/*
 * Adds two Vector2 inputs component by component and writes the sum to Result. Out always returns
 * true, so the node never branches.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Adds two or more Vector2 variables together and returns the result.")]
[FriendlyNameAttribute("Add Vector2 (Two)", "Adds Vector2 variables together and returns the result.\n\n[ A + B ].")]
[NodePath("Actions/Math/Vectors")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AddTwoVector2s : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In(	[FriendlyNameAttribute("A", "The first variable.")]
               Vector2 A
			 , [FriendlyNameAttribute("B", "The second variable.")]
               Vector2 B
			 ,
			   [FriendlyNameAttribute("Result", "The Vector2 result of the operation.")]
               out Vector2 Result)
   {
      // Each axis is added separately: (1, 2) + (3, -1) gives (4, 1). Overflow in a component
      // follows float rules.
      Result = A + B;
   }
}
