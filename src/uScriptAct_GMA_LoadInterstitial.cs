using UnityEngine;

[FriendlyNameAttribute("Load Interstitial", "Attempts to load an interstitial ad with the Google Mobile Ads SDK.")]
[NodeToolTip("Attempts to load an interstitial ad with the Google Mobile Ads SDK.")]
[NodePath("Actions/Google Mobile Ads")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_GMA_LoadInterstitial : uScriptLogic
{
   
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   
   public void In([FriendlyNameAttribute("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to load.")] string iOSAdUnitId, 
		[FriendlyNameAttribute("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to load.")] string googleAdUnitId, 
		[FriendlyNameAttribute("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be loaded."), SocketState(false, false)] out string adUnitId)
   {
      adUnitId = string.Empty;

	  // The platform's id goes out through Ad Unit Id even when loading stops early below.
	  #if UNITY_IOS
	  adUnitId= iOSAdUnitId;
	  #else
	  adUnitId= googleAdUnitId;
	  #endif
	
      // Television devices return before any load, with the id output already set.
      if(WELTAREXNativeUtilities.IsTelevisionDevice()) return;

      if(GoogleMobileAdsManager.Instance != null)
      {
         if(string.IsNullOrEmpty(adUnitId))
			return;

		GoogleMobileAdsManager.Instance.LoadInterstitial(adUnitId);
      }
   }
}
