/*
 * Declares a uScript action node under Actions/AdColony that reads the reward currency name and
 * amount for a zone. Unlike the other zone nodes, it queries the static AdColony.Ads.GetZone
 * rather than AdColonyManager.Instance. It reads only the Google Play zone id, and Out always
 * returns true.
 */
using UnityEngine;
using System;
using AdColony;
using Object=UnityEngine.Object;

[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodePath("Actions/AdColony")]
[NodeToolTip("Gets the currency name and amount for a video for currency zone from the AdColony SDK.")]
[FriendlyName("Get Video For VC Info", "Gets the currency name and amount for a video for currency zone from the AdColony SDK.")]
public class uScriptAct_AC_GetVideoForVCInfo : uScriptLogic
{
    public bool Out { get { return true; } }
    
    public void In(
    		    [FriendlyName("Zone Id (iOS)", "An optional string identifier for the ad's zone for iOS as defined in the AdColony dashboard.")]
			    string iOSZoneId,
    		    [FriendlyName("Zone Id (Google)", "An optional string identifier for the ad's zone for Google Play as defined in the AdColony dashboard.")]
			    string androidZoneId,
    		    [FriendlyName("Zone Id (Amazon)", "An optional string identifier for the ad's zone for Amazon as defined in the AdColony dashboard.")]
			    string amazonZoneId,
    		    [FriendlyName("Currency Id", "A string identifier for the ad zone's currency type as defined in the AdColony dashboard.")]
			    out string currency,
    		    [FriendlyName("Amount", "An integer amount for the ad zone's currency value as defined in the AdColony dashboard.")]
			    out int amount
                )
    {
        // Initialize the ad data.
        
        currency = string.Empty;
        // Callers see these defaults, an empty currency and an amount of 0, when the id is null or
        // empty or when no zone object comes back.
        amount = 0;
        
        // Bail out if zone ID is not specified.
        
        string zoneId = androidZoneId;
        
        if(string.IsNullOrEmpty(zoneId))
        {
        }
        else
        {
            Zone zone = AdColony.Ads.GetZone(zoneId);
            
            // If GetZone returns null, this check keeps currency and amount at their defaults
            // instead of reading members of a null zone.
            if(null != zone)
            {
                currency = zone.RewardName;
                amount = zone.RewardAmount;
            }
        }
    }
}
