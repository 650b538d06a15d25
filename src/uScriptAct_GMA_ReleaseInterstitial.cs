using UnityEngine;

[NodeToolTip("Attempts to release (unload) an interstitial ad loaded with the Google Mobile Ads SDK.")]
[FriendlyNameAttribute("Release Interstitial", "Attempts to release (unload) an interstitial ad loadedwith the Google Mobile Ads SDK.")]
[NodePath("Actions/Google Mobile Ads")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_GMA_ReleaseInterstitial : uScriptLogic
{
   
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   
   public void In([FriendlyNameAttribute("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to unload.")] string iOSAdUnitId, 
		[FriendlyNameAttribute("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to unload.")] string googleAdUnitId, 
		[FriendlyNameAttribute("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be unloaded."), SocketState(false, false)] out string adUnitId)
   {
      adUnitId = string.Empty;

		// Ad Unit Id is set before the checks, so the graph sees it even when no manager exists or
		// nothing is released.
		#if UNITY_IOS
		adUnitId= iOSAdUnitId;
		#else
		adUnitId= googleAdUnitId;
		#endif

      if(GoogleMobileAdsManager.Instance != null)
      {
         // A null or empty id skips the release.
         if(string.IsNullOrEmpty(adUnitId))
			return;

		GoogleMobileAdsManager.Instance.DisposeInterstitial(adUnitId);
      }
   }
}
