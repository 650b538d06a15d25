/*
 * Declares a uScript action node under Actions/AdColony that asks AdColonyManager.Instance to load
 * an ad for later display. Only the Google Play zone id is read; a null or empty id or a null
 * manager leaves In without effect, and Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/AdColony")]
[NodeCopyright("Copyright 2016 by Bluefield Games")]
[NodeToolTip("Requests a video ad for future playback using the AdColony SDK.")]
[FriendlyName("Request Video Ad", "Requests a video ad for future playback using the AdColony SDK.")]
public class uScriptAct_AC_RequestVideoAd : uScriptLogic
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
            // Pairs with the ShowInterstitial call made by the Show Video Ad and Show Video For VC
            // nodes, which pick their zone id the same way, from the Google Play input.
            AdColonyManager.Instance.RequestInterstitial(zoneId);
        }
    }
}
