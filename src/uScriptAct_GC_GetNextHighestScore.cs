/*
 * Finds the id of the Game Center user whose score the data manager reports as next above a target
 * score. Optionally it also checks received Score Challenges and prefers a challenge when its
 * value is not above the user's. Success and Failure depend only on whether the final id is
 * non-empty.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get User Id for Next Score", "Gets the Id of the Game Center user with the next highest score if currently logged into Game Center.")]
[NodeToolTip("Gets the Id of the Game Center user with the next highest score if currently logged into Game Center.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetNextHighestScore : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public bool Success { get { return getSucceeded == true; } }
	public bool Failure { get { return !getSucceeded; } }

	protected bool getSucceeded;
	
	public uScriptAct_GC_GetNextHighestScore ()
 	{}

	public void In([FriendlyNameAttribute("High Score", "The target score that the user with the returned Id must exceed.")] int score,
				   [FriendlyNameAttribute("Challenges?", "Should Score Challenge values be included in the search for the closest, greater score value?")] bool includeRequest,
	               [FriendlyNameAttribute("Id", "The identifier for the user with the closest, greater score.")] out string id, 
	               [FriendlyNameAttribute("Is Challenge", "If true, indicates that the closest, greater score value is from an Score Challenge received from the user associate with Id.")] out bool isRequest,
				   [FriendlyNameAttribute("Sorted Index", "The the index of the user or Score Challenge witnin their respective sorted lists.")][SocketState(false, false)] out int sortedIndex,
	               [FriendlyNameAttribute("Exclude Local User", "Should the local user be excluded from the score search?")][SocketState(false, false)] bool excludeLocalUser)
	{
		getSucceeded = false;
		id = string.Empty;
		isRequest = false;
		// -1 marks "nothing found" for both the user list and the challenge list.
		sortedIndex = -1;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			// When the local user is not excluded, an empty id is passed.
			string localId = excludeLocalUser ? SingletonMonoBehavior<GameCenterDataManager>.Instance.LocalUserId : string.Empty;

			int foundScore;
			// An empty localId leaves the local user among the candidates.
			id = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetIdOfUserWithNextHighestScore(score, localId, out foundScore, out sortedIndex);
			if (includeRequest)
			{
				int requestIndex, requestScore;
				string requestID = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetIdOfUserWithNextHighestRequestValue(score, out requestScore, out requestIndex);
				// The challenge wins if one was found and either no user matched or its value is
				// less than or equal to the user's. Example: target 100, user score 150 at index
				// 2, challenge 130 at index 0, so the challenger's id, index 0 and isRequest true
				// are returned. Ties go to the challenge.
				if (requestIndex > -1 && (sortedIndex < 0 || requestScore <= foundScore))
				{
					id = requestID;
					sortedIndex = requestIndex;
					isRequest = true;
				}
			}
			// Without a manager getSucceeded stays false, so Failure fires.
			getSucceeded = !string.IsNullOrEmpty(id);
		}
	}
}
