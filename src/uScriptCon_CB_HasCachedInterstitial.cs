/*
 * Reports through True and False whether an interstitial is cached for a named location. In turns
 * the location name into a location object and asks the ad library, except on television devices,
 * where the flag is simply false.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial has been cached from Chartboost.")]
[NodePath("Conditions/Chartboost")]
[FriendlyName("Has Cached Interstitial?", "Outputs true or false depending upon whether an interstitial has been cached from Chartboost.")]
public class uScriptCon_CB_HasCachedInterstitial : uScriptLogic
{
   bool isCached;


   public bool True { get { return isCached; } }
   public bool False { get { return !isCached; } }


   public void In( [FriendlyName("Location", "A string identifier (defined in the Chartboost dashboard) for the ad location to test for caching.")]
                   string location )
   {
      // The && short-circuits, so on a television device the location name is never converted or
      // passed to the library and the flag becomes false directly.
      this.isCached = ( !WELTAREXNativeUtilities.IsTelevisionDevice() ) &&
                      ( ChartboostSDK.Chartboost.hasInterstitial( ChartboostSDK.CBLocation.locationFromName( location ) ) );
   }
}
