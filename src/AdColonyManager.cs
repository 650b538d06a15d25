using System.Collections.Generic;
using AdColony;

/// <summary>
/// Runs AdColony video ads for the AdColony nodes: it configures the SDK, holds the ad requested
/// for each zone until it is shown, and tells each zone's status.
/// </summary>
public class AdColonyManager : SingletonMonoBehavior<AdColonyManager>
{
    readonly Dictionary<string, InterstitialAd> ads = new Dictionary<string, InterstitialAd>();

    protected override void Awake()
    {
        base.Awake();
        Ads.OnRequestInterstitial += OnRequestInterstitial;
        Ads.OnClosed += OnClosed;
    }

    protected override void OnDestroy()
    {
        Ads.OnRequestInterstitial -= OnRequestInterstitial;
        Ads.OnClosed -= OnClosed;
        base.OnDestroy();
    }

    public void InitializeSDK(string appId, string storeName, string[] zoneIds)
    {
        Ads.Configure(appId, storeName, zoneIds);
    }

    /// <summary>
    /// One of "invalid" (not a zone the app was configured with), "off" (the zone is disabled),
    /// "active" (an ad is ready) or "loading" (the zone has no ad ready yet).
    /// </summary>
    public string GetZoneStatus(string zoneId)
    {
        Zone zone = Ads.GetZone(zoneId);

        if(zone == null)
        {
            return "invalid";
        }
        if(!zone.Enabled)
        {
            return "off";
        }
        return ads.ContainsKey(zoneId) ? "active" : "loading";
    }

    public void RequestInterstitial(string zoneId)
    {
        if(!ads.ContainsKey(zoneId))
        {
            Ads.RequestInterstitialAd(zoneId);
        }
    }

    public void ShowInterstitial(string zoneId)
    {
        InterstitialAd ad;
        if(ads.TryGetValue(zoneId, out ad))
        {
            Ads.ShowAd(ad);
        }
    }

    public bool IsZoneRewarded(string zoneId)
    {
        Zone zone = Ads.GetZone(zoneId);
        return zone != null && zone.IsRewarded;
    }

    /// <summary>True when the zone has an ad ready and, if asked, is a rewarded zone.</summary>
    public bool IsInterstitialAvailable(string zoneId, bool rewarded)
    {
        return ads.ContainsKey(zoneId) && (!rewarded || IsZoneRewarded(zoneId));
    }

    void OnRequestInterstitial(InterstitialAd ad)
    {
        ads[ad.ZoneId] = ad;
    }

    void OnClosed(InterstitialAd ad)
    {
        ads.Remove(ad.ZoneId);
    }
}
