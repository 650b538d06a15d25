/*
 * Asks the shared SupersonicManager singleton to show an interstitial ad for a placement string.
 * Nothing happens on devices that WELTAREXNativeUtilities.IsTelevisionDevice reports as
 * televisions, or when no manager instance exists, and Out always reads true whether or not an ad
 * appears.
 */
using UnityEngine;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodePath("Actions/Supersonic")]

[NodeToolTip("Shows an interstitial ad using the Supersonic SDK if one has been loaded.")]
[FriendlyNameAttribute("Show Interstitial", "Shows an interstitial ad using the Supersonic SDK if one has been loaded.")]
public class uScriptAct_SS_ShowInterstitial : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Placement", "A string identifier that correlates to the app definition on the Supersonic dashboard.")] string placement)
	{
		if (!WELTAREXNativeUtilities.IsTelevisionDevice() && SingletonMonoBehavior<SupersonicManager>.Instance != null)
		{
			// placement is passed as given; null or empty values are not filtered here.
			SingletonMonoBehavior<SupersonicManager>.Instance.ShowInterstitial(placement);
		}
	}
}
