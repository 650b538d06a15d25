/*
 * Ends a Flurry timed event, optionally attaching parameters built from two parallel arrays of
 * keys and values. Each value is stored as its ToString text. When no usable pair remains, the
 * overload without parameters is called instead.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[FriendlyNameAttribute("End Timed Event", "End the duration of a timed analytic event with optional parameters using the Flurry SDK. The event duration starts wit the triggering of the Log Event action.")]
[NodeCopyright("Copyright 2014 by Example Games LLC")]
[NodeToolTip("End the duration of a timed analytic event with optional parameters using the Flurry SDK. The event duration starts wit the triggering of the Log Event action.")]
[NodePath("Actions/Flurry")]

[System.Serializable]
public class uScriptAct_FL_EndTimedEvent : uScriptLogic
{
	public bool Out { get { return true; } }
	
	/// <summary>
	/// Reused across calls; it is cleared only when a valid pair of arrays arrives, and hasParams
	/// stops stale entries from being sent otherwise.
	/// </summary>
	private Dictionary<string, string> eventParams = new Dictionary<string,string>();

	public uScriptAct_FL_EndTimedEvent ()
 	{}

	public void In([FriendlyNameAttribute("Event Name", "The analytic events name.")] string eventName,
	               [FriendlyNameAttribute("Parameter Keys", "A list of keys for parameters that correlate to the Parameter Values. The Keys list must be the same length and in the same order as the Value list. The parameters provided can update the parameters provided by Log Event or augment them.")] string[] eventParamKeys, 
	               [FriendlyNameAttribute("Parameter Values", "A list of values for parameters that correlate to the Parameter Keys. The Values list must be the same length and in the same order as the Key list. The parameters provided can update the parameters provided by Log Event or augment them.")] object[] eventParamValues)
	{
		// A null or empty event name ends nothing and sends nothing to Flurry.
		if (string.IsNullOrEmpty(eventName))
			return;
		
		bool hasParams = false;
		// Add event params if event param values exist with non-null keys.
		if (eventParamKeys != null && eventParamKeys.Length > 0 &&
		    eventParamValues != null && eventParamValues.Length == eventParamKeys.Length) 
		{
			eventParams.Clear();
			for(int index = 0; index < eventParamKeys.Length; ++index)
			{
				// Pairs with an empty key or a null value are skipped. Example: keys {"level", "",
				// "mode"} with values {3, 5, null} leaves only "level" -> "3". A repeated key
				// makes Dictionary.Add throw.
				if (string.IsNullOrEmpty(eventParamKeys[index]) ||
				    eventParamValues[index] == null)
					continue;
				
				eventParams.Add(eventParamKeys[index], eventParamValues[index].ToString());
			}
			// If every pair was skipped, the count is 0 and the parameterless overload is used.
			hasParams = eventParams.Count > 0;
		}

		if (hasParams)	
			Prime31.FlurryAnalytics.endTimedEvent(eventName, eventParams);
		else 
			Prime31.FlurryAnalytics.endTimedEvent(eventName);
	}
}
