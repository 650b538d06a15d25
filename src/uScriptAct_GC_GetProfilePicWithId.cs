/*
 * Gets a loaded Game Center user's profile picture from the local cache or requests it from the
 * manager. In starts a lookup and fires Out in that frame. DrivenUpdate is then polled and reports
 * Succeed or Failed once the picture is known. OnDisable resets every flag.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Get Profile Pic With User Id", "Gets the profile pic of a Game Center user with the specified Id if currently loaded. If the user's profile pic is cached locally then the action will complete immediate. Otherwise this action will not trigger success for failure until the pic request has completed.")]
[NodeToolTip("Gets the profile pic of a Game Center user with the specified Id if currently loaded. If the user's profile pic is cached locally then the action will complete immediate. Otherwise this action will not trigger success for failure until the pic request has completed.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Game Center")]

[System.Serializable]
public class uScriptAct_GC_GetProfilePicWithId : uScriptLogic
{
	public bool Out { get { return immediateOut; } }
	
	public bool Succeed { get { return requestCompleted && requestSucceed == true; } }
	public bool Failed { get { return requestCompleted && !requestSucceed; } }

	private bool immediateOut, requestInitiated, requestCompleted, requestSucceed, completionHandled;
	private Texture2D cachedProfilePic;
	
	public uScriptAct_GC_GetProfilePicWithId ()
 	{}

	public void In([FriendlyNameAttribute("User Id", "The identifier for the Game Center user. ")] string id, 
	               [FriendlyNameAttribute("Profile Pic", "The profile picture the Game Center user with the specified id.")] out Texture2D profilePic)
	{
		// A new lookup starts only when none is running or the previous one finished. While a
		// request is pending, repeated In calls just return the current cached picture.
		if (!requestInitiated || (requestInitiated && requestCompleted))
		{
			if (!string.IsNullOrEmpty(id))
			{
				// Clears the previous result first so a new id cannot report the old picture or
				// completion state.
				OnDisable();
				immediateOut = requestInitiated = true;
				// With no manager there is no picture, and the request is reported Failed on the
				// next update.
				GameCenterDataManager manager = SingletonMonoBehavior<GameCenterDataManager>.Instance;
				if (manager != null)
					manager.Data.GetProfilePicWithId(id, out cachedProfilePic);
				// A cached hit, or no manager, counts as complete at once. The next DrivenUpdate
				// then settles Succeed or Failed.
				if (cachedProfilePic != null || manager == null)
				{
					completionHandled = true;
				}
				else
				{
					// The callback stores the picture and sets completionHandled. DrivenUpdate
					// turns that into a result, so completion is reported only on the driven
					// update.
					manager.RequestProfilePic(id, OnPicRequestComplete);
				}
			}
		}
		profilePic = cachedProfilePic;
	}

	[Driven]
	public bool DrivenUpdate(out Texture2D profilePic)
	{
		// Out lasts only until the first driven update after In.
		immediateOut = false;
		profilePic = cachedProfilePic;
		// On the update that sees completion it returns true one last time so Succeed or Failed
		// can fire. Afterwards it returns false. It also returns true while a request is still
		// pending.
		if (completionHandled && !requestCompleted)
		{
			// A null picture from the cache or the callback means Failed.
			requestSucceed = profilePic != null;
			requestCompleted = true;
			return true;
		}
		else
			return (requestInitiated && !requestCompleted);
	}

	public void OnDisable()
	{
		immediateOut = false;
		requestInitiated = false;
		requestCompleted = false;
		requestSucceed = false;
		completionHandled = false;
		cachedProfilePic = null;
	}

	/// <summary>
	/// The id argument is not used; the picture is tied to whichever lookup is current.
	/// </summary>
	private void OnPicRequestComplete(string id, Texture2D pic)
	{ 
		cachedProfilePic = pic;
		completionHandled = true;
	}
}
