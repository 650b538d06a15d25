/*
 * Returns the full name of a loaded Game Center user by id, or an empty string when no data
 * manager exists.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get Name With User Id", "Gets the name of a Game Center user with the specified Id if currently loaded.")]
[NodeToolTip("Gets the name of a Game Center user with the specified Id if currently loaded.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetNameWithId : uScriptLogic
{
	public bool Out { get { return true; } }

	
	public uScriptAct_GC_GetNameWithId ()
 	{}

	public void In([FriendlyNameAttribute("User Id", "The identifier for the user. ")] string id, 
	               [FriendlyNameAttribute("Full Name", "The full name of the Game Center user with the specified id.")] out string fullName)
	{
		fullName = string.Empty;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			// With a manager, whatever the lookup writes to fullName is returned unchanged,
			// replacing the empty default.
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetNamesWithId(id, out fullName);
		}
	}
}
