/*
 * Starts a Flurry session when In fires. Only the Android key input is passed to startSession; the
 * iOS key input is not read.
 */
using UnityEngine;
using System;

[FriendlyNameAttribute("Start Session", "Initializes the app session with the Flurry SDK.")]
[NodeToolTip("Initializes the app session with the Flurry SDK.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodePath("Actions/Flurry")]

[System.Serializable]
public class uScriptAct_FL_StartSession : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public uScriptAct_FL_StartSession ()
 	{}

	public void In([FriendlyNameAttribute("API Key (iOS)", "A string identifier that correlates to the API key definition for iOS on the Flurry dashboard.")] string iOSAPIKey,
				   [FriendlyNameAttribute("API Key (Android)", "A string identifier that correlates to the API key definition for Android on the Flurry dashboard.")] string androidAPIKey)
	{
		// The debug flag follows the build type, so development builds start the session with it
		// set to true.
		Prime31.FlurryAnalytics.startSession(androidAPIKey, Debug.isDebugBuild);
	}
}
