/*
 * Collects the rewards of the Objective component on a target GameObject. The outcome is exposed
 * through the Success and Failure properties, which read a field that In sets. Those properties
 * reflect the most recent In call, so they should be read after it. A missing target or missing
 * component reports Failure.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Collects the reward(s) of an Objective component on a Target Game Object.")]
[FriendlyNameAttribute("Collect Rewards", "Collects the reward(s) of an Objective component on a Target Game Object.")]
[NodePath("Actions/Objectives")]
[NodeCopyright("Copyright 2013 by Bluepeak Interactive LLC")]
public class uScriptAct_CollectObjectiveRewards : uScriptLogic
{
   /// <summary>
   /// Holds the result of the last In call and is read by both Success and Failure. It keeps its
   /// value until In runs again.
   /// </summary>
   protected Boolean collectSucceeded;

   public bool Out { get { return true; } }

   public bool Success
   {
      // Exactly one of Success and Failure is true.
      get { return collectSucceeded; }
   }
   public bool Failure
   {
      get { return (!collectSucceeded); }
   }

   public void In(	[FriendlyNameAttribute("Target Object", "The Target Game Object that must contain Objective component.")]
               UnityEngine.GameObject objectiveObject
			 , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Collect Regardless of State", "If true, the Objective rewards will be collected regardless of whether the Objective requirements have been met.")]
               bool disregardObjectiveState
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Requirements Met Event", "If true, the Objective will fire a Requirements Met event upon collecting the rewards.")]
               [DefaultValue(true)]
               bool requirementsEvent)
   {
      // Cleared first, so a null target or a target without an Objective reports Failure instead
      // of a stale earlier success.
      collectSucceeded = false;

      if (objectiveObject == null)   // degenerate case bypass
         return;

      Objective objectiveComponent = objectiveObject.GetComponent<Objective>();

      if (objectiveComponent == null)
      {
         return;
      }

      // The Objective alone decides success. Both flags are forwarded unchanged: the first allows
      // collection before requirements are met, and the second controls the Requirements Met
      // event.
      collectSucceeded = objectiveComponent.CollectRewards(disregardObjectiveState, requirementsEvent);
   }
}
