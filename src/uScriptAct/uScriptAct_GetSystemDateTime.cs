/*
 * Action node that formats the local and the UTC clock as strings each time In fires, with Out
 * always true.
 */
using System;

using UnityEngine;

namespace uScriptAct
{
    [NodeCopyright("Copyright 2013 by Example Studio")]
    [NodeToolTip("Returns the system's current date / time information.")]
    [FriendlyName("Get System Date-Time", "Returns the system's current date / time information.")]
    [NodePath("Actions/Time")]
    public class uScriptAct_GetSystemDateTime : uScriptLogic
    {
        public bool Out
        {
            get
            {
                return true;
            }
        }


        public void In([FriendlyName("Date/Time", "Outputs the current time using G: 6/15/2008 9:15:07 PM formatting rule of System.DateTime.")] out string FullTime,
                       [SocketState(false, false)][FriendlyName("UTC Date/Time", "Outputs the current time using UTC format as G: 6/15/2008 9:15:07 PM formatting rule of System.DateTime.")] out string FullTimeUTC)
        {
            // The "G" pattern follows the current culture, so the same instant can print
            // differently on machines with other locale settings.
            FullTime = System.DateTime.Now.ToString("G");
            FullTimeUTC = System.DateTime.UtcNow.ToString("G");
        }
    }
}
