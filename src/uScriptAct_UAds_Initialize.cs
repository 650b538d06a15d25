/*
 * Initializes Unity Ads once, when the platform supports it and it has not started yet, with test
 * mode following whether this is a debug build. It then sets the debug flags on every call. Out
 * always reads true.
 */
using UnityEngine;
using UnityEngine.Advertisements;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Unity Ads")]

[NodeToolTip("Initializes Unity Ads for use with this app.")]
[FriendlyNameAttribute("Initialize", "Initializes Unity Ads for use with this app.")]
public class uScriptAct_UAds_Initialize : uScriptLogic
{
	public uScriptAct_UAds_Initialize() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In([FriendlyNameAttribute("App Identifier (iOS)", "A string identifier that correlates to the app definition for iOS on the Unity Ads dashboard.")] string iOSAppId,
		[FriendlyNameAttribute("App Identifier (Android)", "A string identifier that correlates to the app definition for Android on the Unity Ads dashboard.")] string androidAppId)
	{
		// The isInitialized check makes repeat calls skip Initialize instead of starting Unity Ads
		// again.
		if (Advertisement.isSupported && !Advertisement.isInitialized)
		{
			Advertisement.Initialize(androidAppId, Debug.isDebugBuild);
		}
		// These run on every call, even when Initialize was skipped, so the debug mode always
		// tracks Debug.isDebugBuild and the log level is set to None.
		Advertisement.debugMode = Debug.isDebugBuild;
		Advertisement.debugLevel = Advertisement.DebugLevel.None;
	}
}
