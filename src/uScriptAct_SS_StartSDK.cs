/*
 * Starts the Supersonic SDK through the shared SupersonicManager singleton when an instance
 * exists. Unlike the ad nodes it has no television check, and Out always reads true.
 */
using UnityEngine;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodePath("Actions/Supersonic")]

[NodeToolTip("Start up the Supersonic SDK.")]
[FriendlyNameAttribute("Start SDK", "Start up the Supersonic SDK.")]
public class uScriptAct_SS_StartSDK : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In()
	{
		if (SingletonMonoBehavior<SupersonicManager>.Instance != null)
		{
			SingletonMonoBehavior<SupersonicManager>.Instance.StartSDK();
		}
	}
}
