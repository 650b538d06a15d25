/*
 * Maps an index in one of the manager's sorted user lists to that user's Game Center id. The list
 * type chooses which ordering the index refers to. The result is empty when no manager exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[FriendlyNameAttribute("Get User Id From Index", "Gets the identifier of the Game Center user at the specified index with the currently loaded user list.")]
[NodeToolTip("Gets the identifier of the Game Center user at the specified index with the currently loaded user list.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetUserIdFromIndex : uScriptLogic
{
	public bool Out { get { return true; } }

	public uScriptAct_GC_GetUserIdFromIndex ()
 	{}

	public void In([FriendlyNameAttribute("User Index", "The index of the user within the loaded user list. ")] int index, 
				   [FriendlyNameAttribute("List Type", "The type of sorted list to which the User Index is applicable. ")][SocketState(false, false)] SocialDataManager.UserListType listType,
	               [FriendlyNameAttribute("User Id", "The identifier for the Game Center user. ")] out string id)
	{
		id = string.Empty;
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			// The same index can give different ids for different list types, since each type
			// names a separately sorted list.
			id = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserIdAtIndex(index, listType);
		}
	}
}
