/*
 * Adds two float inputs and writes the sum to the Result output. Out always returns true, so the
 * node has a single exit that fires regardless of the values.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Adds two float variables together and returns the result.")]
[FriendlyNameAttribute("Add Float (Two)", "Adds float variables together and returns the result.\n\n[ A + B ].")]
[NodePath("Actions/Math/Float")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AddTwoFloats : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In(	[FriendlyNameAttribute("A", "The first variable.")]
               float A
			 , [FriendlyNameAttribute("B", "The second variable.")]
               float B
			 ,
			   [FriendlyNameAttribute("Result", "The floating-point result of the operation.")]
               out float FloatResult)
   {
      // Plain float addition: 1.5 + 2.25 gives 3.75. A sum beyond the float range becomes infinity
      // rather than throwing.
      FloatResult = A + B;
   }
}
