/*
 * Asks the Facebook data manager to refresh the app request list and reports whether a real
 * request went out. Refreshing and UsingCache are exact opposites of requestTriggered, so exactly
 * one of them is true after each In.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Refresh App Requests", "Requests an update to the user's Facebook App Request list from Facebook if logged in.")]
[NodeToolTip("Requests an update to the user's Facebook App Request list from Facebook if logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Facebook")]

[System.Serializable]
public class uScriptAct_FB_RefreshAppRequests : uScriptLogic
{
	public bool Refreshing {get{return requestTriggered == true;}}
	[FriendlyNameAttribute("Using Cache")]
	public bool UsingCache {get{return !requestTriggered;}}
	protected bool requestTriggered;
	
	public uScriptAct_FB_RefreshAppRequests ()
 	{}

	public void In([FriendlyNameAttribute("Force Update", "If true, a request will be made to Facebook regardless of whether the local cache has expired. ")] bool disregardCaching)
	{
		// Reset first so a missing manager reads as UsingCache instead of keeping the previous
		// call's result.
		requestTriggered = false;
		if (SingletonMonoBehavior<FacebookDataManager>.Instance != null)
			requestTriggered = SingletonMonoBehavior<FacebookDataManager>.Instance.RequestAppRequests(disregardCaching);
	}
}
