/*
 * Posts the user's progress toward a Game Center achievement through the data manager. Out fires
 * on every trigger whether or not a manager exists.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Post User Achievement", "Posts an update to the user's progress towards a Game Center achievement if the user is currently logged in.")]
[NodeToolTip("Posts an update to the user's progress towards a Game Center achievement if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_PostUserAchievementProgress : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public uScriptAct_GC_PostUserAchievementProgress ()
 	{}

	public void In([FriendlyNameAttribute("Achievement", "The id of the Game Center Achievement to which the progress pertains.")] string achievementId, 
	               [FriendlyNameAttribute("Progress", "The user's progress towards the specified Game Center achievement. The valid range is between 0.0 and 100.0")] float progress)
	{
		// Progress is forwarded unchanged. The 0.0 to 100.0 range in the socket description is not
		// enforced here.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
			SingletonMonoBehavior<GameCenterDataManager>.Instance.PostUserAchievementProgress(achievementId, progress);
	}
}
