using UnityEngine;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodePath("Actions/Supersonic")]

[FriendlyNameAttribute("Init Rewarded Videos", "Attempts to initialize rewarded videos ad using the Supersonic SDK.")]
[NodeToolTip("Attempts to initialize rewarded videos ad using the Supersonic SDK.")]
public class uScriptAct_SS_InitRewardedVideo : uScriptLogic
{
	public uScriptAct_SS_InitRewardedVideo() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("App Key (iOS)", "A string identifier that correlates to the iOS app definition on the Supersonic dashboard.")] string appKeyiOS,
		[FriendlyNameAttribute("App Key (Google)", "A string identifier that correlates to the Google Play app definition on the Supersonic dashboard.")] string appKeyGoogle)
	{
		string appKey = string.Empty;

		#if UNITY_IOS
		appKey = appKeyiOS;
		#elif UNITY_ANDROID
		appKey = appKeyGoogle;
		#endif

		if (!string.IsNullOrEmpty(appKey) && !WELTAREXNativeUtilities.IsTelevisionDevice() && SingletonMonoBehavior<SupersonicManager>.Instance != null)
		{
			SingletonMonoBehavior<SupersonicManager>.Instance.InitRewardedVideo(appKey);
		}
	}
}
