/*
 * Asks the shared SupersonicManager singleton to load an interstitial ad. The request is skipped
 * on devices that WELTAREXNativeUtilities.IsTelevisionDevice reports as televisions, or when no
 * manager instance exists; Out always reads true.
 */
using UnityEngine;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodePath("Actions/Supersonic")]

[NodeToolTip("Attempts to load an interstitial ad using the Supersonic SDK.")]
[FriendlyNameAttribute("Load Interstitial", "Attempts to load an interstitial ad using the Supersonic SDK.")]
public class uScriptAct_SS_LoadInterstitial : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In()
	{
		// Instance is read once for the check and again for the call.
		if (!WELTAREXNativeUtilities.IsTelevisionDevice() && SingletonMonoBehavior<SupersonicManager>.Instance != null)
		{
			SingletonMonoBehavior<SupersonicManager>.Instance.LoadInterstitial();
		}
	}
}
