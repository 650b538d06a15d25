/*
 * Sends a Facebook App Request through the data manager and raises Finished when the manager
 * reports completion, ignoring whether the send succeeded. Finished needs an owner set through
 * SetParent that is still active in the hierarchy. Without a manager no request is made and
 * Finished never fires.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Send App Request", "Send a Facebook App Request to a specified list of Facebook users if the user is currently logged in.")]
[NodeToolTip("Send a Facebook App Request to a specified list of Facebook users if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Facebook")]

[System.Serializable]
public class uScriptAct_FB_SendAppRequest : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public bool Out { get { return true; } }
	[FriendlyNameAttribute("Finished")]
    public event uScriptEventHandler Finished;
	private GameObject owner;

	public uScriptAct_FB_SendAppRequest ()
 	{}

	public void In([FriendlyNameAttribute("Message", "The message to be associated with the Facebook App Request.")] string message, 
	               [FriendlyNameAttribute("Title", "The title of the Facebook App Request.")] string title, 
	               [FriendlyNameAttribute("User Ids", "A list of users to include on the Facebook App Request.")] string[] ids,
				   [SocketState(false, false)][FriendlyNameAttribute("Custom Data", "A list of users to include on the Facebook App Request.")] string data)
	{
		// The manager takes the arguments in a different order than In: ids first, then message,
		// title and custom data.
		if (SingletonMonoBehavior<FacebookDataManager>.Instance != null)
			SingletonMonoBehavior<FacebookDataManager>.Instance.SendAppRequest(ids, message, title, data, OnSendComplete);
	}

	public override void SetParent(GameObject parent)
	{ owner = parent; }
	
	private void OnSendComplete(bool result)
	{ 
		// The bool result is not read; success and failure both lead to the same Finished output.
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished (this, System.EventArgs.Empty);
		}
	}
}
