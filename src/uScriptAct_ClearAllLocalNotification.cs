/*
 * A no-input node whose In body holds no statements. Firing it only passes control on through Out,
 * which always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;

using Prime31;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Clears all received local notifications (iOS).")]
[FriendlyNameAttribute("Clear All Received Local", "Clears all received local notifications (iOS).")]
[NodePath("Actions/Notifications")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ClearAllLocalNotification : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In()
   {
   }
}
