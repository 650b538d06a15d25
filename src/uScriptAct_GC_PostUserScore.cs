/*
 * Posts a score and high score to a Game Center leaderboard through the data manager. Finished is
 * raised when the manager calls back, provided SetParent supplied an owner that is still active in
 * the hierarchy.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Post User Score", "Posts a user score to Game Center if the user is currently logged in.")]
[NodeToolTip("Posts a user score to Game Center if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_PostUserScore : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public bool Out { get { return true; } }
	[FriendlyNameAttribute("Finished")]
    public event uScriptEventHandler Finished;
	private GameObject owner;

	public uScriptAct_GC_PostUserScore ()
 	{}

	public void In([FriendlyNameAttribute("Score", "The score to be posted to Game Center on the user's behalf.")] int score, 
	               [FriendlyNameAttribute("High Score", "The high score to be posted to Game Center on the user's behalf.")] int highScore,
				   [FriendlyNameAttribute("Leaderboard", "The Id of the leaderboard within Game Center to which the score is associated.")] string leaderboardId)
	{
		// With no manager nothing is posted and Finished never fires.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
			SingletonMonoBehavior<GameCenterDataManager>.Instance.PostUserScore(score, highScore, leaderboardId, OnPostComplete);
	}

	public override void SetParent(GameObject parent)
	{ owner = parent; }
	
	private void OnPostComplete()
	{ 
		// The event fires with EventArgs.Empty because the callback provides no result to pass on.
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished (this, System.EventArgs.Empty);
		}
	}
}
