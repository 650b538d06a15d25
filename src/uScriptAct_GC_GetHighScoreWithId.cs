/*
 * Looks up the high score of a loaded Game Center user by id and returns it both as an int and as
 * its decimal string. With no manager the defaults "0" and 0 are returned.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get High Score With User Id", "Gets the high score of a Game Center user with the specified Id if currently loaded.")]
[NodeToolTip("Gets the high score of a Game Center user with the specified Id if currently loaded.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetHighScoreWithId : uScriptLogic
{
	public bool Out { get { return true; } }

	
	public uScriptAct_GC_GetHighScoreWithId ()
 	{}

	public void In([FriendlyNameAttribute("Id", "The identifier for the user. ")] string id, 
	               [FriendlyNameAttribute("High Score", "The high score of the user with the specified id.")] out string score,
	               [FriendlyNameAttribute("High Score (Int)", "The high score of the user with the specified id as an integer.")][SocketState(false, false)] out int scoreInt)
	{
		// Out parameters must be assigned on every path, so the defaults are set before the
		// manager check.
		score = "0";
		scoreInt = 0;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetHighScoreWithId(id, out scoreInt);
			// The string is rebuilt from whatever scoreInt the lookup left, e.g. 1500 gives
			// "1500".
			score = scoreInt.ToString();
		}
	}
}
