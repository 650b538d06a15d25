/*
 * Reports the number of loaded Game Center users and how many of them have installed the app. Both
 * values fall back to 0 when no data manager exists.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get User Count", "Gets the total count of Game Center users that are currently loaded. Optionally provides the count of the users that have installed this app.")]
[NodeToolTip("Gets the total count of Game Center users that are currently loaded. Optionally provides the count of the users that have installed this app.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetUserCount : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public uScriptAct_GC_GetUserCount ()
 	{}

	public void In([FriendlyNameAttribute("Friend Count", "The total count of the Game Center users that are currently loaded. ")] out int total, 
	               [FriendlyNameAttribute("Installed Count", "The total count of the Game Center users that have installed this app and are currently loaded.")] out int installed)
	{
		total = installed = 0;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			// Both counts come from one manager call, so they describe the same snapshot of the
			// loaded list.
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserCounts(out total, out installed);
		}
	}
}
