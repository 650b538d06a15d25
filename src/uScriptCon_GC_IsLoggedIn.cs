/*
 * A yes/no graph node for login state. In stores false in the flag that True returns and False
 * negates, so the False output always fires.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user logged into Game Center.")]
[NodePath("Conditions/Game Center")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into Game Center.")]
public class uScriptCon_GC_IsLoggedIn : uScriptLogic
{
   bool loggedIn;

   public bool True { get { return loggedIn; } }
   public bool False { get { return !loggedIn; } }

   public void In()
   {
      this.loggedIn = false;
   }
}
