/*
 * Declares a uScript action node under Actions/AdColony that displays an ad for a zone through
 * AdColonyManager.Instance.ShowInterstitial. It reads only the Google Play zone id and skips the
 * call when that id is null or empty or the manager is null; Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodeToolTip("Attemps to present a video ad using the AdColony SDK.")]
[NodePath("Actions/AdColony")]
[FriendlyName("Show Video Ad", "Attemps to present a video ad using the AdColony SDK.")]
public class uScriptAct_AC_ShowVideoAd : uScriptLogic
{
    public bool Out { get { return true; } }
    
    public void In(
    		    [FriendlyName("Zone Id (iOS)", "The string identifier for the ad's zone for iOS as defined in the AdColony dashboard.")]
			    string iOSZoneId,
    		    [FriendlyName("Zone Id (Google)", "The string identifier for the ad's zone for Google Play as defined in the AdColony dashboard.")]
			    string androidZoneId,
    		    [FriendlyName("Zone Id (Amazon)", "The string identifier for the ad's zone for Amazon as defined in the AdColony dashboard.")]
			    string amazonZoneId
                )
    {
        // Bail out if zone ID is not specified.
        
        string zoneId = androidZoneId;
        
        if(string.IsNullOrEmpty(zoneId))
        {
        }
        else if(null != AdColonyManager.Instance)
        {
            // Uses the same ShowInterstitial call as Show Video For VC, but this node does not
            // query IsZoneRewarded first.
            AdColonyManager.Instance.ShowInterstitial(zoneId);
        }
    }
}
