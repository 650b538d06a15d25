/*
 * Cancels one pending local notification by its integer id through EtceteraAndroid. The id is
 * passed through unchanged, and Out always returns true.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;



using UnityEngine;

using Prime31;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Cancels a pending local notification with a specifed identifier (Android).")]
[FriendlyNameAttribute("Cancel Pending Local With Id", "Cancels a pending local notification with a specifed identifier (Android).")]
[NodePath("Actions/Notifications")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_CancelLocalNotificationWithId : uScriptLogic
{
   public bool Out { get { return true; } }


   /// <summary>
   /// The DefaultValue attribute gives the socket -1 when no id is provided. That value is
   /// forwarded as is.
   /// </summary>
   public void In(	[FriendlyNameAttribute("Notification Id", "An integer identifier for a notifcation that was assigned during scheduling.Only applicable to Android.")]
               [DefaultValue(-1)]
			      int notificationId)
   {
      // No checks are made on the id. Any int, including the -1 default, goes straight to
      // cancelNotification.
      EtceteraAndroid.cancelNotification(notificationId);
   }
}
