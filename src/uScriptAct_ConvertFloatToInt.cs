/*
 * Converts a float input to an int by rounding to the nearest integer and writes it to the output.
 * Out always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts a Float type variable to an Int type variable.")]
[FriendlyNameAttribute("Convert Float to Int", "Converts a Float type variable to an Int type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertFloatToInt : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target Float", "The Target Float variable to convert.")]
               float value
			 , [FriendlyNameAttribute("Target Int", "The Target Float value after being converted to an Int variable.")]
               out int result)
   {
      // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number: 2.5
      // gives 2, 3.5 gives 4 and -1.5 gives -2. NaN or values outside the int range throw an
      // OverflowException.
      result = (value == 0f) ? 0 : Convert.ToInt32(value);
   }
}
