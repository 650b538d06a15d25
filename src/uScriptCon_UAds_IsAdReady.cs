using UnityEngine;


/// <summary>
/// Graph node for Unity Ads readiness. The placement of the platform built for is checked, as
/// Show Ad shows it.
/// </summary>
[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether there is an ad avaible for the specified placement using Unity Ads.")]
[NodePath("Conditions/Unity Ads")]
[FriendlyName("Is Ad Ready?", "Outputs true or false depending upon whether there is an ad avaible for the specified placement using Unity Ads.")]
public class uScriptCon_UAds_IsAdReady : uScriptLogic
{
   bool adAvailable;

   public bool True { get { return adAvailable; } }
   public bool False { get { return !adAvailable; } }

   public void In( [FriendlyName("Placement (iOS)", "A string identifier that correlates to an ad placement for iOS on the Unity Ads dashboard.")]
                   string iOSPlacementId,

                   [FriendlyName("Placement (Android)", "A string identifier that correlates to an ad placement for Android on the Unity Ads dashboard.")]
                   string androidPlacementId )
   {
      #if UNITY_IOS
      string placementId = iOSPlacementId;
      #else
      string placementId = androidPlacementId;
      #endif
      // Short-circuits to false on television devices before Unity Ads is queried.
      this.adAvailable = !WELTAREXNativeUtilities.IsTelevisionDevice() && UnityEngine.Advertisements.Advertisement.IsReady( placementId );
   }   
}
