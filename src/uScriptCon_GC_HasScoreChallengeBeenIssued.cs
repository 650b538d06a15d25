/*
 * Reports through True and False whether the local user has sent a score challenge to a given user
 * id. In clears the flag, then queries the data manager singleton's Data only when that singleton
 * exists.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has had a score challenge sent to them by the local User via the Game Center SDK.")]
[NodePath("Conditions/Game Center")]
[FriendlyName("Score Challenge Sent?", "Outputs true or false depending upon whether the specified user has had a score challenge sent to them by the local User via the Game Center SDK.")]
public class uScriptCon_GC_HasScoreChallengeBeenIssued : uScriptLogic
{
   bool requestSent;

   public bool True { get { return requestSent; } }
   public bool False { get { return !requestSent; } }

   public void In( [FriendlyName("Id", "The identifier for the user. ")]
                   string id )
   {
      // Cleared first, so an absent manager instance answers False rather than carrying over the
      // last result.
      this.requestSent = false;

      if( null != SingletonMonoBehavior<GameCenterDataManager>.Instance )
      {
         // The id is forwarded without an empty check, and the answer comes from
         // HasRequestBeenSentToUser on the manager's Data.
         this.requestSent = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.HasRequestBeenSentToUser( id );
      }
   }
}
