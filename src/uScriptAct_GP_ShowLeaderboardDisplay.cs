/*
 * Opens the Google Play Games leaderboard UI for the given leaderboardId when a platform instance
 * exists and the user is authenticated. Out is always true, whether or not the UI is shown.
 */
using UnityEngine;

[NodeToolTip("Triggers the opening of the Google Play leaderboard display if the user is currently logged in.")]
[FriendlyNameAttribute("Display Leaderboard", "Triggers the opening of the Google Play leaderboard display if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GP_ShowLeaderboardDisplay: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   
   
   
   #region Methods

   ///<param name="leaderboardId">The Id of the leaderboard within Google Play to which the score to beat is associated.</param>
   public void In([FriendlyNameAttribute("Leaderboard", "The Id of the leaderboard within Google Play to which the score to beat is associated.")] string leaderboardId)
   {
      if((GooglePlayGames.PlayGamesPlatform.Instance != null) && 
            (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true))
      {
         // leaderboardId is passed as given, with no null or empty check here. What an empty id
         // shows depends on ShowLeaderboardUI.
         GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboardId);
      }
   }
   
   #endregion
}
