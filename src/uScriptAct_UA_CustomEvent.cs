/*
 * Sends a named Unity Analytics custom event, building its parameter dictionary from two parallel
 * arrays of keys and values. Parameters are attached only when both arrays are non-null and the
 * same non-zero length; otherwise the event goes out with no parameters. An empty event name sends
 * nothing, and Out always reads true.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Unity Analytics")]

[NodeToolTip("Log an analytic event with optional parameters using the Unity Analytics SDK.")]
[FriendlyNameAttribute("Custom Event", "Log an analytic event with optional parameters using the Unity Analytics SDK.")]
public class uScriptAct_UA_CustomEvent : uScriptLogic
{
	/// <summary>
	/// Reused across calls and cleared before each event, so parameters never leak from one event
	/// into the next.
	/// </summary>
	private Dictionary<string, object> eventParams = new Dictionary<string, object>();

	public uScriptAct_UA_CustomEvent() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Event Name", "The analytic events name.")] string eventName,
		[FriendlyNameAttribute("Parameter Keys", "A list of keys for parameters that correlate to the Parameter Values. The Keys list must be the same length and in the same order as the Value list.")] string[] eventParamKeys,
		[FriendlyNameAttribute("Parameter Values", "A list of values for parameters that correlate to the Parameter Keys. The Values list must be the same length and in the same order as the Key list.")] object[] eventParamValues)
	{
		if (string.IsNullOrEmpty(eventName))
		{
			return;
		}

		eventParams.Clear();
		// Mismatched lengths drop every parameter rather than pairing part of them. Example: 3
		// keys with 2 values sends the event with an empty dictionary.
		if (eventParamKeys != null && eventParamKeys.Length > 0 && 
			eventParamValues != null && eventParamValues.Length == eventParamKeys.Length)
		{
			for (int i = 0; i < eventParamKeys.Length; i++) 
			{
				// Skipped pairs are simply left out, so the others are still sent. A key that
				// appears twice makes Dictionary.Add throw ArgumentException.
				if (string.IsNullOrEmpty(eventParamKeys[i]) || eventParamValues[i] == null)
				{
					continue;
				}
				eventParams.Add(eventParamKeys[i], eventParamValues[i]);
			}
		}

		// The dictionary may be empty here, which still sends the event by name.
		Analytics.CustomEvent(eventName, eventParams);
	}
}
