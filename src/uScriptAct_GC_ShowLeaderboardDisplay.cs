using UnityEngine;

[NodeToolTip("Triggers the opening of the Game Center leaderboard display if the user is currently logged in.")]
[FriendlyNameAttribute("Display Leaderboard", "Triggers the opening of the Game Center leaderboard display if the user is currently logged in")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_GC_ShowLeaderboardDisplay: uScriptLogic
{
   /// <summary>
   /// Scopes offered by the Time Scope socket; AllTime is the default shown in the node.
   /// </summary>
   public enum TimeScope
   {
      Today,
      Week,
      AllTime
   }

   #region Properties

   /// <summary>
   /// Always true, so the flow continues right after In whatever the time scope or leaderboard id.
   /// </summary>
   public bool Out
   {
      get { return true; }
   }

   #endregion

   #region Methods

   ///<param name="timeScope">Optional parameter for specifying a specific time scope for the scores of the leaderboard to display.</param>
   ///<param name="leaderboardId">The Id of the leaderboard within Game Center to which the score to beat is associated.</param>
   public void In([FriendlyNameAttribute("Time Scope", "Optional parameter for specifying a specific time scope for the scores of the leaderboard to display."), SocketState(false, false), DefaultValue(uScriptAct_GC_ShowLeaderboardDisplay.TimeScope.AllTime)] uScriptAct_GC_ShowLeaderboardDisplay.TimeScope timeScope,
      [FriendlyNameAttribute("Leaderboard", "The Id of the leaderboard within Game Center to which the score to beat is associated.")] string leaderboardId)
   {
   }
	#endregion
}
