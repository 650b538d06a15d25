/*
 * Reports achievement progress to Google Play Games when a platform instance exists and the user
 * is authenticated. The callback's bool becomes a PostSucceed or PostFailed event. Out reads
 * immediateOut, which In sets true and which OnPostComplete or OnDisable set back to false.
 */
using UnityEngine;
using System;

[NodeToolTip("Posts an update to the user's progress towards a Google Play Services achievement if the user is currently logged in.")]
[FriendlyNameAttribute("Post User Achievement", "Posts an update to the user's progress towards a Google Play Services achievement if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GP_PostUserAchievementProgress: uScriptLogic
{
   public delegate void uScriptEventHandler(object sender, System.EventArgs args);
   
   #region Protected Variables

   private bool immediateOut = false;

   #endregion
   #region Events
   
   [FriendlyNameAttribute("Succeed")]
   public event uScriptEventHandler PostSucceed;
   
   [FriendlyNameAttribute("Failed")]
   public event uScriptEventHandler PostFailed;

   #endregion



   #region Properties

   public bool Out
   {
      get { return this.immediateOut; }
   }

   #endregion


   public void In([FriendlyNameAttribute("Achievement", "The id of the Google Play Services Achievement to which the progress pertains.")] string achievementId, 
      [FriendlyNameAttribute("Progress", "The user's progress towards the specified Google Play Services achievement. The valid range is between 0.0 and 100.0")] float progress)
   {
      // Out is set true before the authentication check. The graph therefore continues even when
      // nothing is posted, and in that case neither event fires.
      this.immediateOut = true;
      if((GooglePlayGames.PlayGamesPlatform.Instance != null) && 
            (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true))
      {
         // progress is passed unchanged, with no clamping here to the 0 to 100 range named in the
         // socket text. A value of 150.0 reaches ReportProgress as 150.0.
         GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress(achievementId, progress, this.OnPostComplete);
      }
   }

   public void OnDisable()
   {
      this.immediateOut = false;
   }

   private void OnPostComplete(bool result)
   {
      if(result == true)
      {
         if(PostSucceed != null)
            PostSucceed(this, EventArgs.Empty);
      }
      else
      {
         if(this.PostFailed != null)
            this.PostFailed(this, EventArgs.Empty);
      }
      
      // Cleared after the event is raised, so Out reads false once the result has been delivered.
      this.immediateOut = false;
   }
}
