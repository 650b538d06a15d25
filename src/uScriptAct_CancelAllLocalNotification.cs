/*
 * A no-input node that asks EtceteraAndroid to cancel every pending local notification. Out always
 * returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;

using Prime31;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Cancels all pending local notifications (iOS and Android).")]
[FriendlyNameAttribute("Cancel All Pending Local", "Cancels all pending local notifications (iOS and Android).")]
[NodePath("Actions/Notifications")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_CancelAllLocalNotification : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In()
   {
      // Calls EtceteraAndroid directly, with no platform check and no result to report.
      EtceteraAndroid.cancelAllNotifications();
   }
}
