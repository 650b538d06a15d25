/*
 * Asks the Facebook data manager to refresh the friend list, with an option to bypass the cache,
 * and exposes the outcome as two opposite flags. UsingCache is true whenever the manager returns
 * false or does not exist.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[FriendlyNameAttribute("Refresh Friend List", "Requests an update to the user's Facebook friend list from Facebook if logged in.")]
[NodePath("Actions/Facebook")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodeToolTip("Requests an update to the user's Facebook friend list from Facebook if logged in.")]

[System.Serializable]
public class uScriptAct_FB_RefreshFriendList : uScriptLogic
{
	public bool Refreshing {get{return requestTriggered == true;}}
	[FriendlyNameAttribute("Using Cache")]
	public bool UsingCache {get{return !requestTriggered;}}
	protected bool requestTriggered;
	
	public uScriptAct_FB_RefreshFriendList ()
 	{}

	public void In([FriendlyNameAttribute("Force Update", "If true, a request will be made to Facebook regardless of whether the local cache has expired. ")] bool disregardCaching)
	{
		// Cleared before the call so each In reflects only the current attempt.
		requestTriggered = false;
		if (SingletonMonoBehavior<FacebookDataManager>.Instance != null)
			requestTriggered = SingletonMonoBehavior<FacebookDataManager>.Instance.RequestFriendData(disregardCaching);
	}
}
