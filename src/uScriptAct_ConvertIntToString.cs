/*
 * Converts an int input to its decimal string form and writes it to the output. Out always returns
 * true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts an Int type variable to a String type variable.")]
[FriendlyNameAttribute("Convert Int To String", "Converts an Int type variable to a String type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertIntToString : uScriptLogic
{
   public bool Out { get { return true; } }
   
   public void In([FriendlyNameAttribute("Target Int", "The Target Int variable to convert.")]
               int value
			 , [FriendlyNameAttribute("Target String", "The Target Int value after being converted to a String variable.")]
               out string result)
   {
      // Produces plain decimal text: 42 gives "42" and -7 gives "-7". This never fails for any
      // int.
      result = Convert.ToString(value);
   }
}
