/*
 * Reports through True and False whether an ad impression is currently on screen. In copies the ad
 * library's static answer into the flag on each call.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an ad impression visible from Chartboost.")]
[NodePath("Conditions/Chartboost")]
[FriendlyName("Is Ad Visible?", "Outputs true or false depending upon whether an ad impression visible from Chartboost.")]
public class uScriptCon_CB_IsImpressionVisible : uScriptLogic
{
   bool adVisible;


   public bool True { get { return adVisible; } }
   public bool False { get { return !adVisible; } }


   public void In()
   {
      // No television-device test comes before this query, unlike the caching checks.
      this.adVisible = ChartboostSDK.Chartboost.isImpressionVisible();
   }
}
