/*
 * Asks the shared SupersonicManager singleton to show a rewarded video for a placement string.
 * Nothing happens on devices that WELTAREXNativeUtilities.IsTelevisionDevice reports as
 * televisions, or when no manager instance exists, and Out always reads true whether or not a
 * video plays.
 */
using UnityEngine;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodePath("Actions/Supersonic")]

[FriendlyNameAttribute("Show Rewarded Video", "Shows a rewarded video ad using the Supersonic SDK if one has been loaded.")]
[NodeToolTip("Shows a rewarded video ad using the Supersonic SDK if one has been loaded.")]
public class uScriptAct_SS_ShowRewardedVideo : uScriptLogic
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
			SingletonMonoBehavior<SupersonicManager>.Instance.ShowRewardedVideo(placement);
		}
	}
}
