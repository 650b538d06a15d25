/*
 * Clears the app icon's notification badge through WELTAREXNativeUtilities.ClearApplicationBadge.
 * The node takes no inputs, and Out always returns true whether or not a badge was present.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Clears the application's notification badge on its icon (iOS).")]
[FriendlyNameAttribute("Clear App Badge", "Clears the application's notification badge on its icon (iOS).")]
[NodePath("Actions/Notifications")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_ClearAppNotificationBadge : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In()
   {
      // Delegates entirely to WELTAREXNativeUtilities; this node adds no platform check.
      WELTAREXNativeUtilities.ClearApplicationBadge();
   }
}
