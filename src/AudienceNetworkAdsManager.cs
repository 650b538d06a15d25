using System.Collections.Generic;
using AudienceNetwork;

/// <summary>
/// Holds the Facebook Audience Network interstitials of the placements the scene lists, loading
/// each when the scene starts.
/// </summary>
public class AudienceNetworkAdsManager : SingletonMonoBehavior<AudienceNetworkAdsManager>
{
    /// <summary>The placements to load, as set on the scene's manager.</summary>
    public string[] interstitialPlacements = new string[0];

    readonly Dictionary<string, InterstitialAd> interstitials = new Dictionary<string, InterstitialAd>();

    void Start()
    {
        foreach(string placement in interstitialPlacements)
        {
            InterstitialAd ad = new InterstitialAd(placement);
            interstitials[placement] = ad;
            ad.LoadAd();
        }
    }

    public bool IsInterstitialLoaded(string placementId)
    {
        InterstitialAd ad;
        return interstitials.TryGetValue(placementId, out ad) && ad.IsValid();
    }
}
