/*
 * Declares a uScript action node under Actions/AdColony for showing a video in exchange for
 * virtual currency through AdColonyManager.Instance. It reads only the Google Play zone id,
 * queries IsZoneRewarded for it, and then shows through ShowInterstitial, the same call Show Video
 * Ad uses; Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/AdColony")]
[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodeToolTip("Attemps to present a video in exchange for virtual currency using the AdColony SDK.")]
[FriendlyName("Show Video For VC", "Attemps to present a video in exchange for virtual currency using the AdColony SDK.")]
public class uScriptAct_AC_ShowVideoForVC : uScriptLogic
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
            if(!AdColonyManager.Instance.IsZoneRewarded(zoneId))
            {
            }
            
            // Reached only with a non-empty zone id and a non-null manager. The Get Video For VC
            // Info node can read the reward currency and amount for the same zone beforehand.
            AdColonyManager.Instance.ShowInterstitial(zoneId);
        }
    }
}
