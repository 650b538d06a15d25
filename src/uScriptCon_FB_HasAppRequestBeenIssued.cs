/*
 * Reports through True and False whether the local user has sent an app request to a given user
 * id. In clears the flag and then asks the data held by the data manager singleton, but only when
 * that singleton exists.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has had an App Request sent to them by the local User via the Facebook SDK.")]
[NodePath("Conditions/Facebook")]
[FriendlyName("App Request Sent?", "Outputs true or false depending upon whether the specified user has had an App Request sent to them by the local User via the Facebook SDK.")]
public class uScriptCon_FB_HasAppRequestBeenIssued : uScriptLogic
{
   bool requestSent;

   public bool True { get { return requestSent; } }
   public bool False { get { return !requestSent; } }

   public void In( [FriendlyName("Id", "The identifier for the user. ")]
                   string id )
   {
      // Cleared first, so when no manager instance exists the node answers False rather than
      // repeating an earlier result.
      this.requestSent = false;

      if( null != SingletonMonoBehavior<FacebookDataManager>.Instance )
      {
         // The id is passed on as given, with no empty or null check in this node, and the result
         // comes from the manager's Data object.
         this.requestSent = SingletonMonoBehavior<FacebookDataManager>.Instance.Data.HasRequestBeenSentToUser( id );
      }
   }
}
