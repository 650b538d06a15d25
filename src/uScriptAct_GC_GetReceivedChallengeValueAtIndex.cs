/*
 * Returns the value of the received Score Challenge at a given index in the manager's received
 * list, or 0 when no data manager exists. Index handling is left entirely to the manager.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get Score Challenge Value", "Gets the value associated with an Score Challenge received from a Game Center user that is currently loaded.")]
[NodeToolTip("Gets the value associated with a Score Challenge received from a Game Center user that is currently loaded.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetReceivedChallengeValueAtIndex : uScriptLogic
{
	public bool Out { get { return true; } }

	public uScriptAct_GC_GetReceivedChallengeValueAtIndex ()
 	{}

	public void In([FriendlyNameAttribute("User Index", "The index of the user within the loaded list of recevied Score Challenge. ")] int index, 
	              [FriendlyNameAttribute("Received Value", "The value associated with the received Score Challenge at the specified index within the received Score Challenge list.")] out int requestValue)
	{
		// Default for the no-manager path, since an out parameter must be assigned before
		// returning.
		requestValue = 0;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestValue = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetRequestValueAtIndex(index);
		}
	}
}
