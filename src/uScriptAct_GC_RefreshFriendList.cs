/*
 * Asks the Game Center data manager to refresh the friend list, optionally naming a leaderboard
 * for friend scores. It exposes whether a real request went out: Refreshing and UsingCache are
 * opposites of requestTriggered, so exactly one is true after each In.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[FriendlyNameAttribute("Refresh Friend List", "Requests an update to the user's Game Center friend list from Game Center if logged in.")]
[NodeToolTip("Requests an update to the user's Game Center friend list from Game Center if logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_RefreshFriendList : uScriptLogic
{
	public bool Refreshing {get{return requestTriggered == true;}}
	[FriendlyNameAttribute("Using Cache")]
	public bool UsingCache {get{return !requestTriggered;}}
	protected bool requestTriggered;
	
	public uScriptAct_GC_RefreshFriendList ()
 	{}

	public void In([FriendlyNameAttribute("Force Update", "If true, a request will be made to Game Center regardless of whether the local cache has expired. ")] bool disregardCaching,
				   [FriendlyNameAttribute("Leaderboard", "The optional Id of the leaderboard within Game Center from which friend scores can be queried.")][SocketState(false, false)] string leaderboardId)
	{
		// Reset first so a missing manager reads as UsingCache instead of keeping the previous
		// call's outcome.
		requestTriggered = false;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
			requestTriggered = SingletonMonoBehavior<GameCenterDataManager>.Instance.RequestFriendData(disregardCaching, leaderboardId);
	}
}
