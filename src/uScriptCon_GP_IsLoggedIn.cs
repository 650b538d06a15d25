/*
 * Reports through True and False whether the player is authenticated. In copies the platform's
 * IsAuthenticated answer into the flag on each call.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user logged into Google Play Services.")]
[NodePath("Conditions/Google Play")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into Google Play Services.")]
public class uScriptCon_GP_IsLoggedIn : uScriptLogic
{
   bool loggedIn;

   public bool True { get { return loggedIn; } }
   public bool False { get { return !loggedIn; } }

   public void In()
   {
      // Instance is read directly, with no null test before IsAuthenticated is called.
      this.loggedIn = GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();
   }
}
