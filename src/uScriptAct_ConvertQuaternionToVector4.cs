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
   /// <summary>
   /// Always true; this node has no In, so nothing is converted here.
   /// </summary>
   public bool Out { get { return true; } }

}
