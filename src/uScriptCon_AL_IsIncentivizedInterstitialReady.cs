/*
 * Reports through True and False whether an incentivized interstitial is ready. Each In call
 * overwrites the flag, either with false on television devices or with the library's current
 * answer.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an incentivized interstitial AppLovin ad is ready to be shown.")]
[NodePath("Conditions/AppLovin")]
[FriendlyName("Is Incentivized Ad Ready?", "Outputs true or false depending upon whether an incentivized interstitial AppLovin ad is ready to be shown.")]
public class uScriptCon_AL_IsIncentivizedInterstitialReady : uScriptLogic
{
   bool adAvailable;

   public bool True { get { return adAvailable; } }
   public bool False { get { return !adAvailable; } }

   public void In()
   {
      if( WELTAREXNativeUtilities.IsTelevisionDevice() )
      {
         this.adAvailable = false;
      }
      else
      {
         // Queried on every call, so a ready state seen earlier is never kept once the library
         // stops reporting it.
         this.adAvailable = AppLovin.IsIncentInterstitialReady();
      }
   }
}
