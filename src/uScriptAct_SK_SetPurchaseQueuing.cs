/*
 * Declares the Store Kit "Set Purchase Queuing" node, which takes one boolean input for queuing in
 * the Store Kit Event Manager. Out always reads true, so flow continues as soon as In returns.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Store Kit")]

[NodeToolTip("Set the state of queuing for Apple Store Kit product purchase in the Store Kit Event Manager.")]
[FriendlyNameAttribute("Set Purchase Queuing", "Set the state of queuing for Apple Store Kit product purchase in the Store Kit Event Manager.")]
public class uScriptAct_SK_SetPurchaseQueuing : uScriptLogic
{


	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Queuing Enabled", "Should queuing be enabled in the Store Kit Event Manager.")] bool queuingActive)
	{
	}
	

}
