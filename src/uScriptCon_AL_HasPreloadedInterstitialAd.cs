/*
 * Reports through True and False whether an interstitial has been preloaded. Each In call
 * recomputes the flag from the ad library's static API, so the outputs reflect only the latest
 * call.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial ad has been preloaded from AppLovin.")]
[NodePath("Conditions/AppLovin")]
[FriendlyName("Has Preloaded Interstitial?", "Outputs true or false depending upon whether an interstitial ad has been preloaded from AppLovin.")]
public class uScriptCon_AL_HasPreloadedInterstitialAd : uScriptLogic
{
   bool adAvailable;

   public bool True { get { return adAvailable; } }
   public bool False { get { return !adAvailable; } }

   public void In()
   {
      // Television devices get false without the ad library being queried at all.
      if( WELTAREXNativeUtilities.IsTelevisionDevice() )
      {
         this.adAvailable = false;
      }
      else
      {
         this.adAvailable = AppLovin.HasPreloadedInterstitial();
      }
   }
}
