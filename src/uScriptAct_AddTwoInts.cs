/*
 * Adds two int inputs and writes the sum to the Result output. Out always returns true, so there
 * is one unconditional exit with no branching on the result.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Adds two integer variables together and returns the result.")]
[FriendlyNameAttribute("Add Int (Two)", "Adds integer variables together and returns the result.\n\n[ A + B ].")]
[NodePath("Actions/Math/Int")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AddTwoInts : uScriptLogic
{


   public bool Out { get { return true; } }


   public void In(	[FriendlyNameAttribute("A", "The first variable.")]
               int A
			 , [FriendlyNameAttribute("B", "The second variable.")]
               int B
			 ,
			   [FriendlyNameAttribute("Result", "The integer result of the operation.")]
               out int IntResult)
   {
      // In the default unchecked context the sum wraps on overflow instead of throwing:
      // int.MaxValue + 1 yields int.MinValue.
      IntResult = A + B;
   }
}
