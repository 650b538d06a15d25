/*
 * Parses a date/time string, shifts it by whole days, hours, minutes and seconds, and writes the
 * result back as text in the requested format. An empty or unparsable input is echoed unchanged as
 * the result, and Out always reads true so the graph continues after In runs.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Sample Studio")]
[NodePath("Actions/Time")]

[NodeToolTip("Adds the integer time components to Date/Time. No changes to time zone will be made. Time strings should be in a supported System.DateTime format. ")]
[FriendlyNameAttribute("Add Date Time", "Adds the integer time components to Date/Time. No changes to time zone will be made. Time strings should be in a supported System.DateTime format. ")]
public class uScriptAct_AddDateTime : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Date/Time", "Date and Time string that must be in a supported format of System.DateTime.")] string timeString, 
	               [FriendlyNameAttribute("Days", "Days to add to Date/Time.")] int days, 
				   [FriendlyNameAttribute("Hours", "Hours to add to Date/Time.")] int hours, 
				   [FriendlyNameAttribute("Minutes", "Minutes to add to Date/Time.")] int minutes, 
				   [FriendlyNameAttribute("Seconds", "Seconds to add to Date/Time.")] int seconds, 
				   [DefaultValue("G")][SocketStateAttribute(false,false)][FriendlyNameAttribute("Result Time Format", "The Time format string. Must be a supported System.DateTime string. Examples:\nd: 6/15/2008 \nD: Sunday, June 15, 2008 \nf: Sunday, June 15, 2008 9:15 PM \nF: Sunday, June 15, 2008 9:15:07 PM \ng: 6/15/2008 9:15 PM \nG: 6/15/2008 9:15:07 PM \nm: June 15 \no: 2008-06-15T21:15:07.0000000 \nR: Sun, 15 Jun 2008 21:15:07 GMT \ns: 2008-06-15T21:15:07 \nt: 9:15 PM \nT: 9:15:07 PM \nu: 2008-06-15 21:15:07Z \nU: Monday, June 16, 2008 4:15:07 AM \ny: June, 2008 \n \n'h:mm:ss.ff t': 9:15:07.00 P \n'd MMM yyyy': 15 Jun 2008 \n'HH:mm:ss.f': 21:15:07.0  \n'dd MMM HH:mm:ss': 15 Jun 21:15:07 \n'HH:mm:ss.ffffzzz': 21:15:07.0000-07:00")] string timeFormat, 
				   [FriendlyNameAttribute("Result", "Outputs the new Date/Time.")] out string timeResult)
	{
		// Assigned first so the out parameter already holds the original text on both early-return
		// paths below.
		timeResult = timeString;
		
		if (string.IsNullOrEmpty(timeString))
		{
			return;
		}
		
		// The DateTime.Now value is overwritten by TryParse, which sets dateResult to
		// DateTime.MinValue when parsing fails; parsing follows the current culture.
		DateTime dateResult = DateTime.Now;
		if (!DateTime.TryParse(timeString, out dateResult))
		{
			return;
		}
		
		// Negative counts subtract. Example: 9:15:07 PM with hours 2 and minutes 50 gives 12:05:07
		// AM on the following day. A shift past DateTime's range throws
		// ArgumentOutOfRangeException.
		dateResult = dateResult.AddDays(days);
		dateResult = dateResult.AddHours(hours);
		dateResult = dateResult.AddMinutes(minutes);
		dateResult = dateResult.AddSeconds(seconds);
		// A null or empty format behaves like "G"; an unsupported format string throws
		// FormatException.
		timeResult = dateResult.ToString(timeFormat);
	}
}
