/*
 * Starts Google Play Games sign-in and reports the outcome through the LoginSucceed or LoginFailed
 * events. While loginInitiated is true, repeated In calls are ignored. OnLoginComplete clears the
 * flag after raising an event, and OnDisable clears it too. Out reads immediateOut, which In sets
 * true when it starts an attempt.
 */
using UnityEngine;
using System;

[NodeToolTip("Triggers the user log-in for the Google Play SDK.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Google Play")]
[FriendlyNameAttribute("Log-In", "Triggers the user log-in for the Google Play SDK.")]
public class uScriptAct_GP_Login: uScriptLogic
{
   public delegate void uScriptEventHandler(object sender, System.EventArgs args);
   
   #region Protected Variables

   private bool      immediateOut = false;
   private bool loginInitiated = false;

   #endregion
   #region Events
   
   [FriendlyNameAttribute("Succeed")]
   public event uScriptEventHandler LoginSucceed;
   
   [FriendlyNameAttribute("Failed")]
   public event uScriptEventHandler LoginFailed;

   #endregion



   #region Properties

   public bool Out
   {
      get { return this.immediateOut; }
   }

   #endregion



   #region Methods

   public void In()
   {
      if(loginInitiated == false)
      {
         this.OnDisable();

         this.immediateOut = this.loginInitiated = true;
         // If PlayGamesPlatform.Instance is null, loginInitiated still stays true. Later In calls
         // then do nothing until OnDisable resets it.
         if(GooglePlayGames.PlayGamesPlatform.Instance != null)
         {
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = UnityEngine.Debug.isDebugBuild;
            GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(this.OnLoginComplete);
         }
      }
   }

   public void OnDisable()
   {
      this.immediateOut     = false;
      this.loginInitiated   = false;
   }

   private void OnLoginComplete(bool result)
   {
      // A callback that arrives after OnDisable has cleared the flag is ignored, so no event fires
      // for that attempt.
      if(this.loginInitiated == false)
         return;

      if(result == true)
      {
         if(LoginSucceed != null)
            LoginSucceed(this, EventArgs.Empty);
      }
      else
      {
         if(this.LoginFailed != null)
            this.LoginFailed(this, EventArgs.Empty);
      }
      
      this.loginInitiated = false;
   }

   #endregion
}
