/*
 * Forwards a score and a high score to the Facebook data manager and raises Finished when the
 * manager calls back, whatever result the callback reports. Finished only fires if SetParent has
 * supplied an owner GameObject that is still active in the hierarchy at callback time, so the
 * parent must be set before In is triggered.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Post User Score", "Posts a user score to Facebook if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodeToolTip("Posts a user score to Facebook if the user is currently logged in.")]
[NodePath("Actions/Facebook")]

[System.Serializable]
public class uScriptAct_FB_PostUserScore : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public bool Out { get { return true; } }
	[FriendlyNameAttribute("Finished")]
    public event uScriptEventHandler Finished;
	private GameObject owner;

	public uScriptAct_FB_PostUserScore ()
 	{}

	public void In([FriendlyNameAttribute("Score", "The score to be posted to Facebook on the user's behalf.")] int score, 
	               [FriendlyNameAttribute("High Score", "The high score to be posted to Facebook on the user's behalf.")] int highScore)
	{
		// With no manager nothing is posted and no callback ever arrives, so Finished stays silent
		// for this trigger.
		if (SingletonMonoBehavior<FacebookDataManager>.Instance != null)
			SingletonMonoBehavior<FacebookDataManager>.Instance.PostUserScore(score, highScore, OnPostComplete);
	}

	public override void SetParent(GameObject parent)
	{ owner = parent; }

	private void OnPostComplete(bool result)
	{ 
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished (this, System.EventArgs.Empty);
		}
	}
}
