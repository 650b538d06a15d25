/*
 * Declares a uScript action node under Actions/AdColony that reports a zone's status string from
 * AdColonyManager.Instance. Of the three zone ids it reads only the Google Play one, and Out
 * always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/AdColony")]
[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodeToolTip("Gets the status of a video ad zone from the AdColony SDK.")]
[FriendlyName("Get Status for Zone", "Gets the status of a video ad zone from the AdColony SDK.")]
public class uScriptAct_AC_GetStatusForZone : uScriptLogic
{
    public bool Out { get { return true; } }
    
    public void In(
    		    [FriendlyName("Zone Id (iOS)", "An optional string identifier for the ad's zone for iOS as defined in the AdColony dashboard.")]
			    string iOSzoneId,
    		    [FriendlyName("Zone Id (Google)", "An optional string identifier for the ad's zone for Google Play as defined in the AdColony dashboard.")]
			    string androidZoneId,
    		    [FriendlyName("Zone Id (Amazon)", "An optional string identifier for the ad's zone for Amazon as defined in the AdColony dashboard.")]
			    string amazonZoneId,
    		    [FriendlyName("Status", "A string value for the status of the specified zone. Status include: invalid - You've entered an incorrect zone id, or AdColony has not been configured with that zone ID. unknown - Indicates that AdColony has not yet received the zone's configuration from the server. off - The zone is disabled. The zone has been turned off on the control panel. loading - Indicates that the zone is preparing ads for display. active - The zone is enabled and has ads ready to be played.")]
			    out string status
                )
    {
        // Initialize the ad data.
        
        status = "undefined";
        
        // Bail out if zone ID is not specified.
        
        string zoneId = androidZoneId;
        
        // status keeps its default "undefined" when the id is null or empty, and also when
        // AdColonyManager.Instance is null. That value therefore means no query was made, and it
        // is not one of the states listed in the Status tooltip.
        if(string.IsNullOrEmpty(zoneId))
        {
        }
        else if(null != AdColonyManager.Instance)
        {
            // This is the only place status is overwritten, with whatever string GetZoneStatus
            // returns for the Google Play zone id.
            status = AdColonyManager.Instance.GetZoneStatus(zoneId);
        }
    }
}
