using UnityEngine;

[NodeToolTip("Attempts to present an interstitial ad with the Google Mobile Ads SDK.")]
[FriendlyNameAttribute("Show Interstitial", "Attempts to present an interstitial ad with the Google Mobile Ads SDK.")]
[NodePath("Actions/Google Mobile Ads")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_GMA_ShowInterstitial : uScriptLogic
{
   
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   
   public void In([FriendlyNameAttribute("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to present.")] string iOSAdUnitId, 
		[FriendlyNameAttribute("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to present.")] string googleAdUnitId, 
		[FriendlyNameAttribute("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be presented."), SocketState(false, false)] out string adUnitId)
   {
      adUnitId = string.Empty;

		#if UNITY_IOS
		adUnitId= iOSAdUnitId;
		#else
		adUnitId= googleAdUnitId;
		#endif

      if(GoogleMobileAdsManager.Instance != null)
      {
         // A null or empty id skips showing the ad; the id output has already been set.
         if(string.IsNullOrEmpty(adUnitId))
			return;

		GoogleMobileAdsManager.Instance.PresentInterstitial(adUnitId);
      }
   }
}
