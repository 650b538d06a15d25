/*
 * Provides an In input with an empty body and an Out that is always true. Triggering it opens no
 * display and only passes control on to the next node.
 */
using UnityEngine;

[NodeToolTip("Triggers the opening of the Game Center achievements display if the user is currently logged in.")]
[FriendlyNameAttribute("Display Achievements", "Triggers the opening of the Game Center achievements display if the user is currently logged in")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GC_ShowAchievementDisplay : uScriptLogic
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
   }

   #endregion
}
