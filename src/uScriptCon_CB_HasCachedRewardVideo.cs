/*
 * Reports through True and False whether a rewarded video is cached for a named location. In
 * converts the name to a location object and asks the ad library, with television devices
 * short-circuited to false.
 */
using UnityEngine;


[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether a rewarded video has been cached from Chartboost.")]
[NodePath("Conditions/Chartboost")]
[FriendlyName("Has Cached Rewarded Video?", "Outputs true or false depending upon whether a rewarded video has been cached from Chartboost.")]
public class uScriptCon_CB_HasCachedRewardVideo : uScriptLogic
{
   bool isCached;


   public bool True { get { return isCached; } }
   public bool False { get { return !isCached; } }


   public void In( [FriendlyName("Location", "A string identifier (defined in the Chartboost dashboard) for the ad location to test for caching.")]
                   string location )
   {
      // When IsTelevisionDevice returns true, locationFromName and hasRewardedVideo are both
      // skipped and the flag is false.
      this.isCached = ( !WELTAREXNativeUtilities.IsTelevisionDevice() ) &&
                      ( ChartboostSDK.Chartboost.hasRewardedVideo( ChartboostSDK.CBLocation.locationFromName( location ) ) );
   }
}
