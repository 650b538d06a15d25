using UnityEngine;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Unity Ads")]

[NodeToolTip("Attempts to show an ad associated with the specified placement Id using Unity Ads.")]
[FriendlyNameAttribute("Show Ad", "Attempts to show an ad associated with the specified placement Id using Unity Ads.")]
public class uScriptAct_UAds_ShowAd : uScriptLogic
{
	public uScriptAct_UAds_ShowAd() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Placement (iOS)", "A string identifier that correlates to an ad placement for iOS on the Unity Ads dashboard.")] string iOSPlacementId,
		[FriendlyNameAttribute("Placement (Android)", "A string identifier that correlates to an ad placement for Android on the Unity Ads dashboard.")] string androidPlacementId)
	{
		string placementId = string.Empty;

		#if UNITY_IOS
		placementId = iOSPlacementId;
		#elif UNITY_ANDROID
		placementId = androidPlacementId;
		#endif

		if(SingletonMonoBehavior<UnityAdsManager>.Instance != null && !string.IsNullOrEmpty(placementId))
		{
			SingletonMonoBehavior<UnityAdsManager>.Instance.ShowAd(placementId);
		}
	}
}
