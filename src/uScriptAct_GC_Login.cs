/*
 * Starts a Game Center login and raises LoginSucceed when the manager's callback arrives while a
 * login is pending. loginInitiated blocks repeated In calls until the callback or OnDisable clears
 * it. Out reports immediateOut, which In sets to true.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Log-In", "Triggers the user log-in for the Game Center.")]
[NodeToolTip("Triggers the user log-in for the Game Center.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_Login : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public bool Out { get { return immediateOut; } }
	[FriendlyNameAttribute("Succeed")]
    public event uScriptEventHandler LoginSucceed;
	[FriendlyNameAttribute("Failed")]
    public event uScriptEventHandler LoginFailed;
	
	private bool immediateOut;
	private bool loginInitiated;
	
	public uScriptAct_GC_Login ()
 	{}

	public void In()
	{
		if (!loginInitiated)
		{
			// Resets the state before starting a new login.
			OnDisable();
			immediateOut = loginInitiated = true;
			if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
				SingletonMonoBehavior<GameCenterDataManager>.Instance.Login(OnLoginComplete);
		}
	}

	public void OnDisable()
	{
		immediateOut = false;
		loginInitiated = false;
	}

	private void OnLoginComplete()
	{
		// A callback that arrives after OnDisable has cleared the pending flag is ignored.
		if (!loginInitiated)
			return;
		
		if (LoginSucceed != null)
			LoginSucceed(this, System.EventArgs.Empty);
		
		// Cleared after raising the event so a later In can start another login.
		loginInitiated = false;
	}
}
