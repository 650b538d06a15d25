/*
 * Reports login state through True and False by copying the static LoggedIn value on each In call.
 * No singleton instance needs to exist for this check.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user logged into the Facebook SDK.")]
[NodePath("Conditions/Facebook")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into the Facebook SDK.")]
public class uScriptCon_FB_IsLoggedIn : uScriptLogic
{
   bool loggedIn;

   public bool True { get { return loggedIn; } }
   public bool False { get { return !loggedIn; } }

   public void In()
   {
      this.loggedIn = FacebookDataManager.LoggedIn;
   }
}
