/*
 * Declares a uScript action node under Actions/AdColony that initializes the AdColony SDK through
 * the shared AdColonyManager.Instance. In accepts app and zone ids for iOS, Google Play and
 * Amazon, but passes only the Google Play pair to InitializeSDK, with the platform string
 * "google"; Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodeToolTip("Configures the AdColony SDK for use with the app.")]
[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodePath("Actions/AdColony")]
[FriendlyName("Configure for App", "Configures the AdColony SDK for use with the app.")]
public class uScriptAct_AC_Configure : uScriptLogic
{
    public bool Out { get { return true; } }
    
    public void In(
    		    [FriendlyName("App Identifier (iOS)", "A string identifier that correlates to the app definition for iOS on the AdColony dashboard.")]
			    string iOSAppId,
    		    [FriendlyName("Zone Identifers (iOS)", "A string identifier(s) for the zones that are currently supported on iOS.")]
			    string[] iOSZoneIds,
    		    [FriendlyName("App Identifier (Google)", "A string identifier that correlates to the app definition for Google Play on the AdColony dashboard.")]
			    string androidAppId,
    		    [FriendlyName("Zone Identifers (Google)", "A string identifier(s) for the zones that are currently supported on Google Play.")]
			    string[] androidZoneIds,
    		    [FriendlyName("App Identifier (Amazon)", "A string identifier that correlates to the app definition for Amazon on the AdColony dashboard.")]
			    string amazonAppId,
    		    [FriendlyName("Zone Identifers (Amazon)", "A string identifier(s) for the zones that are currently supported on Amazon.")]
			    string[] amazonZoneIds
                )
    {
        // Configure for Android.
        
        if(!(WELTAREXNativeUtilities.IsTelevisionDevice() || null == AdColonyManager.Instance))
        {
            // Reached only on a non-television device with a non-null AdColonyManager.Instance.
            // Because || short-circuits, Instance is not read on a television, and a null Instance
            // skips this call instead of being dereferenced.
            AdColonyManager.Instance.InitializeSDK(androidAppId, "google", androidZoneIds);
        }
    }
}
