/*
 * Asks GameCenterDataManager.Instance to refresh the received challenge list and records whether
 * the manager reported starting a request. Refreshing returns that recorded result, and UsingCache
 * returns its opposite.
 */
using UnityEngine;

[NodeToolTip("Requests an update to the user's received Game Center Score Challenge list from Game Center if logged in.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Game Center")]
[FriendlyNameAttribute("Refresh Score Challenges", "Requests an update to the user's received Game Center Score Challenge list from Game Center if logged in.")]
public class uScriptAct_GC_RefreshReceivedChallenges : uScriptLogic
{
   #region Protected Parameters

   /// <summary>
   /// Holds the manager's return value from the most recent In call. It is false when no manager
   /// exists.
   /// </summary>
   protected bool requestTriggered = false;

   #endregion
    
   
   #region Properties
   
   public bool Refreshing
   {
      get { return this.requestTriggered; }
   }
   
   [FriendlyNameAttribute("Using Cache")]
   public bool UsingCache
   {
      get { return (!this.requestTriggered); }
   }
   
   #endregion

   #region Public Methods

   ///<param name="disregardCaching"> If true, a request will be made to Facebook regardless of whether the local cache has expired. </param>
   public void In([FriendlyNameAttribute("Force Update", "If true, a request will be made to Facebook regardless of whether the local cache has expired. ")] bool disregardCaching)
   {
      // Clearing the flag first means a missing manager reports UsingCache, rather than a
      // Refreshing value left over from an earlier call.
      this.requestTriggered = false;

      // disregardCaching is forwarded unchanged, and the manager's bool result alone decides which
      // output is true.
      if(GameCenterDataManager.Instance != null)
         this.requestTriggered = GameCenterDataManager.Instance.RequestReceivedChallenges(disregardCaching);
   }

   #endregion
}
