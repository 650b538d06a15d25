/*
 * Copies a Quaternion's four components into a Vector4 in x, y, z, w order. Out always returns
 * true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Converts a Quaternion type variable to a Vector4 type variable.")]
[FriendlyNameAttribute("Convert Quaternion To Vector4", "Converts a Quaternion type variable to a Vector4 type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ConvertQuaternionToVector4 : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target Quaternion", "The Target Quaternion variable to convert.")]
               Quaternion value
			 , [FriendlyNameAttribute("Target Vector4", "The Target Quaternion value after being converted to a Vector4 variable.")]
               out Vector4 result)
   {
      // Components are copied without normalizing, so the identity rotation becomes (0, 0, 0, 1).
      result = new Vector4(value.x, value.y, value.z, value.w);
   }
}
