/*
 * Declares the Unity Analytics "Start SDK for App" node, which takes an app identifier string as
 * its single input. Out always reads true, so flow continues as soon as In returns.
 */
using UnityEngine;
using UnityEngine.Analytics;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Unity Analytics")]

[NodeToolTip("Configures the Unity Analytics SDK for use with the app.")]
[FriendlyNameAttribute("Start SDK for App", "Configures the Unity Analytics SDK for use with the app.")]
public class uScriptAct_UA_StartSDK : uScriptLogic
{
	public uScriptAct_UA_StartSDK() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("App Identifier", "A string identifier that correlates to the app definition on the Unity Analytics dashboard.")] string appId)
	{

	}
}
