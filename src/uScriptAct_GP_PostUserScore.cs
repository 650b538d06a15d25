/*
 * Posts a score to a Google Play Games leaderboard when a platform instance exists and the user is
 * authenticated. PostSucceed or PostFailed is then raised from the callback's bool. immediateOut
 * drives Out: In sets it true, and OnPostComplete or OnDisable clear it.
 */
using UnityEngine;
using System;

[NodeToolTip("Posts a user score to Google Play Services if the user is currently logged in.")]
[FriendlyNameAttribute("Post User Score", "Posts a user score to Google Play Services if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GP_PostUserScore: uScriptLogic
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


   ///<param name="score">The score to be posted to Google Play on the user's behalf.</param>
   ///<param name="highScore">The high score to be posted to Google Play on the user's behalf.</param>
   ///<param name="leaderboardId">The Id of the leaderboard within Google Play to which the score is associated.</param>
   public void In([FriendlyNameAttribute("Score", "The score to be posted to Google Play on the user's behalf.")] int score, 
      [FriendlyNameAttribute("High Score", "The high score to be posted to Google Play on the user's behalf.")] int highScore, 
      [FriendlyNameAttribute("Leaderboard", "The Id of the leaderboard within Google Play to which the score is associated.")] string leaderboardId)
   {
      // Set before the check, so Out is true even when the user is not signed in and no callback
      // will follow.
      this.immediateOut = true;
      if((GooglePlayGames.PlayGamesPlatform.Instance != null) && 
            (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true))
      {
         // The int score widens to long without loss, so 2147483647 is sent as 2147483647.
         GooglePlayGames.PlayGamesPlatform.Instance.ReportScore((long)score, leaderboardId, this.OnPostComplete);
      }
   }

   public void OnDisable()
   {
      this.immediateOut = false;
   }

   private void OnPostComplete(bool result)
   {
      // Each event is checked for null before it is raised, so a result with no listener wired
      // raises nothing.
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
      
      // Cleared after the event, so Out reads false once the post result has been handled.
      this.immediateOut = false;
   }
}
