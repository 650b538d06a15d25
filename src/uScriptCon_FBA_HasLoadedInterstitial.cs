/*
 * Asks the audience-network ad manager singleton whether an interstitial is loaded for a
 * placement. The outcome goes to the True and False outputs, and the placement actually tested
 * goes to the out socket. In clears the flag and sets the out value first, then queries the
 * manager only if the singleton exists and the placement is non-empty.
 */
using UnityEngine;


[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial has been loaded for the specified placement using the Facebook Audience Network.")]
[NodePath("Conditions/Facebook/Audience Network")]
[FriendlyName("Has Loaded Interstitial?", "Outputs true or false depending upon whether an interstitial has been loaded for the specified placement using the Facebook Audience Network.")]
public class uScriptCon_FBA_HasLoadedInterstitial : uScriptLogic
{
   bool isLoaded;

   public bool True { get { return isLoaded; } }
   public bool False { get { return !isLoaded; } }

   public void In( [FriendlyName("Placement (iOS)", "An iOS specific string identifier (defined in the Facebook dashboard) for the ad placement that will have its loaded state tested.")]
                   string iOSPlacement,

                   [FriendlyName("Placement (Android)", "A Android specific string identifier (defined in the Facebook dashboard) for the ad placement that will have its loaded state tested.")]
                   string androidPlacement,

                   [SocketState( false, false )] [FriendlyName("Placement Id", "The actual platform specific ad string identifier (defined in the Facebook dashboard) that was used in the test.")]
                   out string placementId )
   {
      // Reset on every call, so a missing manager or an empty placement reports False instead of
      // an earlier result.
      this.isLoaded = false;

      // Set before any check, so the out socket always carries the Android placement, even when no
      // query happens, for example when it is null or empty.
      placementId = androidPlacement;

      if( null != SingletonMonoBehavior<AudienceNetworkAdsManager>.Instance )
      {
         // An empty placement skips the query and leaves isLoaded false.
         if( !string.IsNullOrEmpty( placementId ) )
         {
            this.isLoaded = SingletonMonoBehavior<AudienceNetworkAdsManager>.Instance.IsInterstitialLoaded( placementId );
         }
      }
   }
}
