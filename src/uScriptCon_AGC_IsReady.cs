/*
 * A yes/no graph node for readiness. In stores false in the flag that True returns and False
 * negates, so every evaluation takes the False branch.
 */
using UnityEngine;


[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether Amazon GameCircle is in a ready state.")]
[NodePath("Conditions/Amazon GameCircle")]
[FriendlyName("Is Ready?", "Outputs true or false depending upon whether Amazon GameCircle is in a ready state.")]
public class uScriptCon_AGC_IsReady : uScriptLogic
{
   bool isReady;

   public bool True { get { return isReady; } }
   public bool False { get { return !isReady; } }

   public void In()
   {
      this.isReady = false;
   }
}
