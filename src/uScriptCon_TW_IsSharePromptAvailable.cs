/*
 * Reports through True and False whether the Twitter share prompt can be opened. In refreshes the
 * flag from the native social sharing interface's static check on every call.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the platform specific Share Prompt for Twitter can be opened.")]
[NodePath("Conditions/Twitter")]
[FriendlyName("Share Prompt Available?", "Outputs true or false depending upon whether the platform specific Share Prompt for Twitter can be opened.")]
public class uScriptCon_TW_IsSharePromptAvailable : uScriptLogic
{
   bool promptAvailable;

   public bool True { get { return promptAvailable; } }
   public bool False { get { return !promptAvailable; } }

   public void In()
   {
      this.promptAvailable = WELTAREXNativeSocialSharingInterface.CanPostToTwitter();
   }
}
