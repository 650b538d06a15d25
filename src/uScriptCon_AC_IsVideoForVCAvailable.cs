/*
 * Asks the ad manager singleton whether a video ad is available for a zone, and exposes the answer
 * as complementary True and False outputs. Each In call rules out television devices first. It
 * then clears the flag and queries the manager only when both a zone id and the singleton exist.
 * The Google zone id is the one sent to the manager.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether there is a video ad for virtual currency is available from AdColony.")]
[NodePath("Conditions/AdColony")]
[FriendlyName("Is Video For VC Available?", "Outputs true or false depending upon whether there is a video ad for virtual currency is available from AdColony.")]
public class uScriptCon_AC_IsVideoForVCAvailable : uScriptLogic
{
   bool adAvailable;

   public bool True { get { return adAvailable; } }
   public bool False { get { return !adAvailable; } }

   public void In( [FriendlyName("Zone Id (iOS)", "The string identifier for the ad's zone for iOS as defined in the AdColony dashboard.")]
                   string iOSZoneId,

                   [FriendlyName("Zone Id (Google)", "The string identifier for the ad's zone for Google Play as defined in the AdColony dashboard.")]
                   string androidZoneId,

                   [FriendlyName("Zone Id (Amazon)", "The string identifier for the ad's zone for Amazon as defined in the AdColony dashboard.")]
                   string amazonZoneId )
   {
      if( WELTAREXNativeUtilities.IsTelevisionDevice() )
      {
         this.adAvailable = false;
      }
      else
      {
         string zoneId = androidZoneId;

         // Cleared before the check, so an empty zone id or a missing manager reports False rather
         // than a result left from an earlier call.
         this.adAvailable = false;

         // Testing the id before the singleton keeps an empty id from ever reaching the manager.
         if( !string.IsNullOrEmpty( zoneId ) && ( null != SingletonMonoBehavior<AdColonyManager>.Instance ) )
         {
            this.adAvailable = SingletonMonoBehavior<AdColonyManager>.Instance.IsInterstitialAvailable( zoneId, true );
         }
      }
   }
}
