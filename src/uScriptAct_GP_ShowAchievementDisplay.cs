/*
 * Opens the Google Play Games achievements UI only when PlayGamesPlatform.Instance exists and
 * reports the user as authenticated, and otherwise does nothing. Out is always true either way, so
 * the graph does not learn whether the UI opened.
 */
using UnityEngine;

[NodeToolTip("Triggers the opening of the Google Play achievement display if the user is currently logged in.")]
[FriendlyNameAttribute("Display Achievements", "Triggers the opening of the Google Play achievement display if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GP_ShowAchievementDisplay: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   
   
   
   #region Methods

   public void In()
   {
      if((GooglePlayGames.PlayGamesPlatform.Instance != null) && 
            (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true))
      {
         GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
      }
   }
   
   #endregion
}
