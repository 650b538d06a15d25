/*
 * Issues a Game Center score challenge to the given users through the data manager and raises
 * Finished when the manager calls back. Finished requires an owner set by SetParent that is still
 * active in the hierarchy when the callback runs.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Issue Score Challenge", "Issues a Game Center challenge to a user to beat the local user's score if they is currently logged in.")]
[NodeToolTip("Issues a Game Center challenge to a user to beat the local user's score if they is currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_IssueScoreChallenge : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public bool Out { get { return true; } }
	[FriendlyNameAttribute("Finished")]
    public event uScriptEventHandler Finished;
	private GameObject owner;

	public uScriptAct_GC_IssueScoreChallenge ()
 	{}

	public void In([FriendlyNameAttribute("Score", "The score to beat as require by the Game Center challenge.")] int score, 
				   [FriendlyNameAttribute("Leaderboard", "The Id of the leaderboard within Game Center to which the score to beat is associated.")] string leaderboardId, 
	               [FriendlyNameAttribute("Message", "The message to be associated with the Game Center challenge.")] string message, 
	               [FriendlyNameAttribute("User Ids", "A list of users to include on the Game Center challenge.")] string[] ids)
	{
		// Without a manager no challenge is issued and Finished is never raised.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
			SingletonMonoBehavior<GameCenterDataManager>.Instance.IssueScoreChallenge(score, leaderboardId, message, ids, OnSendComplete);
	}

	public override void SetParent(GameObject parent)
	{ owner = parent; }
	
	private void OnSendComplete()
	{ 
		// The callback carries no result, so Finished means only that the manager reported
		// completion.
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished (this, System.EventArgs.Empty);
		}
	}
}
