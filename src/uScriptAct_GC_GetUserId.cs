/*
 * Provides the local Game Center user's id socket. On every call it sets the output to an empty
 * string without consulting any manager.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get Local User's Id", "Gets the identifier of the local Gane Center user if currently logged in.")]
[NodeToolTip("Gets the identifier of the local Gane Center user if currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetUserId : uScriptLogic
{
	public bool Out { get { return true; } }

	public uScriptAct_GC_GetUserId()
 	{}

	public void In([FriendlyNameAttribute("User Id", "The identifier for the local Game Center user if logged in. ")] out string id)
	{
		id = string.Empty;
	}
}
