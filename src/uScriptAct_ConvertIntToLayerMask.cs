/*
 * Converts an int into a LayerMask, treating the int as a layer bitmask. Out always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts a Int type variable to an Layer Mask type variable.")]
[FriendlyNameAttribute("Convert Int to Layer Mask", "Converts a Int type variable to an Layer Mask type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2015 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertIntToLayerMask : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target Int", "The Target Int variable to convert.")]
               int value
			 , [FriendlyNameAttribute("Target Int", "The Target Int value after being converted to an Layer Mask variable.")]
               out LayerMask result)
   {
      // Uses LayerMask's implicit conversion from int, so the bits are kept as they are. For
      // example, 5 (binary 101) selects layers 0 and 2.
      result = value;
   }
}
