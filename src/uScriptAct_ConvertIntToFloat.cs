/*
 * Converts an int input to a float and writes it to the output. Out always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts an Int type variable to a Float type variable.")]
[FriendlyNameAttribute("Convert Int To Float", "Converts an Int type variable to a Float type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertIntToFloat : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target Int", "The Target Int variable to convert.")]
               int value
			 , [FriendlyNameAttribute("Target Float", "The Target Int value after being converted to a Float variable.")]
               out float result)
   {
      // Floats hold integers exactly only up to 2^24, so larger ints may round: 16777217 becomes
      // 16777216.
      result = (value == 0) ? 0f : Convert.ToSingle(value);
   }
}
