/*
 * Reports Score Challenge counts from the Game Center data manager: the total received, how many
 * loaded users sent challenges, and how many received them. All three are 0 when no manager
 * exists.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get Score Challenge Count", "Gets the total count of Score Challenges received from and sent to Game Center users that are currently loaded.")]
[NodeToolTip("Gets the total count of Score Challenges received from and sent to Game Center users that are currently loaded.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetReceivedChallengeCount : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public uScriptAct_GC_GetReceivedChallengeCount ()
 	{}

	public void In([FriendlyNameAttribute("Received Total", "The total count of Score Challenges received from Game Center users that are currently loaded.")] out int requestFromTotal, 
	               [FriendlyNameAttribute("Received Count", "The total count of Game Center users that are currently loaded from whom Score Challenges have been received.")] out int requestFrom,
	               [FriendlyNameAttribute("Sent Count", "The count of Game Center users that are currently loaded whom have had a Score Challenges sent to them.")] out int requestTo)
	{
		requestFromTotal = requestFrom = requestTo = 0;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestFromTotal = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetTotalRequestCount();
			// The manager's out parameters come in the order sent then received, the reverse of
			// In's socket order, so requestTo is passed first.
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserCountsWithRequest(out requestTo, out requestFrom);
		}
	}
}
