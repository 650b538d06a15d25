/*
 * Exposes an In input and an Out that is always true. In has an empty body, so firing it resets
 * nothing and the graph simply continues.
 */
using UnityEngine;

[NodePath("Actions/Game Center")]
[FriendlyNameAttribute("Resets Achievements", "Resets progress for all Game Center achievements for the local user.")]
[NodeToolTip("Resets progress for all Game Center achievements for the local user.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GC_ResetAchievements: uScriptLogic
{
   public bool Out
   {
      get { return true; }
   }

   public void In()
   {
   }
}
