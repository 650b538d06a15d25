/*
 * Reports through True and False whether a given user id has sent an app request to the local
 * user. In clears the flag and then asks the data manager singleton's Data, but only when that
 * singleton exists.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has sent an App Request to the local User via the Facebook SDK.")]
[NodePath("Conditions/Facebook")]
[FriendlyName("App Request Received?", "Outputs true or false depending upon whether the specified user has sent an App Request to the local User via the Facebook SDK.")]
public class uScriptCon_FB_HasAppRequestBeenReceived : uScriptLogic
{
   bool requestReceived;

   public bool True { get { return requestReceived; } }
   public bool False { get { return !requestReceived; } }

   public void In( [FriendlyName("Id", "The identifier for the user. ")]
                   string id )
   {
      // Cleared first, so when no manager instance exists the node answers False rather than
      // repeating an earlier result.
      this.requestReceived = false;

      if( null != SingletonMonoBehavior<FacebookDataManager>.Instance )
      {
         // The id goes through unchecked here, so its handling on null or empty input rests on
         // HasRequestBeenReceivedFromUser.
         this.requestReceived = SingletonMonoBehavior<FacebookDataManager>.Instance.Data.HasRequestBeenReceivedFromUser( id );
      }
   }
}
