/*
 * Converts a LayerMask into its raw int bitmask. Out always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts a Layer Mask type variable to an Int type variable.")]
[FriendlyNameAttribute("Convert Layer Mask to Int", "Converts a Layer Mask type variable to an Int type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2015 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertLayerMaskToInt : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target Layer Mask", "The Target Layer Mask variable to convert.")]
               LayerMask value
             ,
               [FriendlyNameAttribute("Target Int", "The Target Layer Mask value after being converted to an Int variable.")]
               out int result)
   {
      // value.value is the mask's bit pattern. A mask holding layers 0 and 3 gives 9 (binary
      // 1001).
      result = value.value;
   }
}
