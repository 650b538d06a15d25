/*
 * Reports through True and False whether a given user id has sent a score challenge to the local
 * user. In clears the flag, then queries the data manager singleton's Data only when that
 * singleton exists.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has sent a score challenge to the local User via the Game Center SDK.")]
[NodePath("Conditions/Game Center")]
[FriendlyName("Score Challenge Received?", "Outputs true or false depending upon whether the specified user has sent a score challenge to the local User via the Game Center SDK.")]
public class uScriptCon_GC_HasScoreChallengeBeenReceived : uScriptLogic
{
   bool requestReceived;

   public bool True { get { return requestReceived; } }
   public bool False { get { return !requestReceived; } }

   public void In( [FriendlyName("Id", "The identifier for the user. ")]
                   string id )
   {
      // Cleared first, so an absent manager instance answers False rather than carrying over the
      // last result.
      this.requestReceived = false;

      if( null != SingletonMonoBehavior<GameCenterDataManager>.Instance )
      {
         // The id is forwarded without an empty check, and the answer comes from
         // HasRequestBeenReceivedFromUser on the manager's Data.
         this.requestReceived = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.HasRequestBeenReceivedFromUser( id );
      }
   }
}
