using UnityEngine;


/// <summary>
/// Graph node for Google Mobile Ads interstitial load state. Only the Google ad unit is used, and
/// it is echoed to adUnitId.
/// </summary>
[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial has been loaded for the specified ad unit using Google Mobile Ads.")]
[NodePath("Conditions/Google Mobile Ads")]
[FriendlyName("Has Loaded Interstitial?", "Outputs true or false depending upon whether an interstitial has been loaded for the specified ad unit using Google Mobile Ads.")]
public class uScriptCon_GMA_HasLoadedInterstitial : uScriptLogic
{
   bool isLoaded;

   public bool True { get { return isLoaded; } }
   public bool False { get { return !isLoaded; } }

   public void In( [FriendlyName("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit that will have its loaded state tested.")]
                   string iOSAdUnitId,

                   [FriendlyName("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit that will have its loaded state tested.")]
                   string googleAdUnitId,

                   [SocketState( false, false )] [FriendlyName("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that was used in the test.")]
                   out string adUnitId )
   {
      this.isLoaded = false;

      // Required assignment of the out parameter; it is replaced immediately after.
      adUnitId = string.Empty;

      // adUnitId reports the platform's unit even when no manager exists or the id is empty.
      #if UNITY_IOS
      adUnitId = iOSAdUnitId;
      #else
      adUnitId = googleAdUnitId;
      #endif

      // Both the manager and a non-empty id are needed, otherwise isLoaded stays false.
      if( null != SingletonMonoBehavior<GoogleMobileAdsManager>.Instance )
      {
         if( !string.IsNullOrEmpty( adUnitId ) )
         {
            this.isLoaded = SingletonMonoBehavior<GoogleMobileAdsManager>.Instance.IsInterstitialLoaded( adUnitId );
         }
      }
   }
}
