/*
 * Signs the user out of Google Play Games when PlayGamesPlatform.Instance exists, and otherwise
 * does nothing. Out is always true, so the graph continues without waiting for the sign-out.
 */
using UnityEngine;

[NodeToolTip("Triggers the user log-out for the Google Play SDK.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Google Play")]
[FriendlyNameAttribute("Log-Out", "Triggers the user log-out for the Google Play SDK.")]
public class uScriptAct_GP_Logout: uScriptLogic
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
      if(GooglePlayGames.PlayGamesPlatform.Instance != null)
         GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
   }

   #endregion
}
