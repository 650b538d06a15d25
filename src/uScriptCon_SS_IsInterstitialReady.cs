/*
 * Reports through True and False whether an interstitial is ready to show. In forces false on
 * television devices. Otherwise it asks the ad manager singleton, and only when that singleton
 * exists.
 */
using UnityEngine;


[NodeCopyright("Copyright 2016 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether a Supersonic interstitial ad is ready to be shown.")]
[NodePath("Conditions/Supersonic")]
[FriendlyName("Is Interstitial Ad Ready?", "Outputs true or false depending upon whether a Supersonic interstitial ad is ready to be shown.")]
public class uScriptCon_SS_IsInterstitialReady : uScriptLogic
{
   bool adAvailable;

   public bool True { get { return adAvailable; } }
   public bool False { get { return !adAvailable; } }

   public void In()
   {
      // Television devices are settled here without touching the manager at all.
      if( WELTAREXNativeUtilities.IsTelevisionDevice() )
      {
         this.adAvailable = false;
      }
      else
      {
         // Reset first, so a missing manager gives False rather than the previous answer.
         this.adAvailable = false;
         if( null != SingletonMonoBehavior<SupersonicManager>.Instance )
         {
            // The flag is overwritten with the manager's current answer each time, so readiness is
            // never cached between calls.
            this.adAvailable = SingletonMonoBehavior<SupersonicManager>.Instance.IsInterstitialReady();
         }
      }
   }
}
