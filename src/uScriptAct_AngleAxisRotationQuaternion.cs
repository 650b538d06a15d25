/*
 * Builds a rotation Quaternion from an angle and an axis using Unity's Quaternion.AngleAxis and
 * writes it to Result Rotation. Out always returns true.
 */
using System;
using System.Linq;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Returns a rotation Quaternion created from a specified angle and Vector3 axis.")]
[FriendlyNameAttribute("Angle Axis Rotation", "Returns a rotation Quaternion created from a specified angle and Vector3 axis.")]
[NodePath("Actions/Math/Quaternion")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_AngleAxisRotationQuaternion : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In(	[FriendlyNameAttribute("Angle", "The angle, in degrees, of rotation.")]
               float angle
			 , [FriendlyNameAttribute("Axis", "The Vector3 defining the axis of rotation.")]
               Vector3 axis
			 ,
			   [FriendlyNameAttribute("Result Rotation", "The resulting rotation Quaternion.")]
               out Quaternion result)
   {
      // The angle is in degrees, not radians. For example, 90 with axis (0, 1, 0) gives a quarter
      // turn about the Y axis.
      result = Quaternion.AngleAxis(angle, axis);
   }
}
