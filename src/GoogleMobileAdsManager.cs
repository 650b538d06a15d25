using System.Collections.Generic;
using GoogleMobileAds.Api;

/// <summary>
/// Runs Google Mobile Ads interstitials for the GMA nodes, one per ad unit.
/// </summary>
public class GoogleMobileAdsManager : SingletonMonoBehavior<GoogleMobileAdsManager>
{
    readonly Dictionary<string, InterstitialAd> interstitials = new Dictionary<string, InterstitialAd>();

    /// <summary>Loads a fresh interstitial for the ad unit, in place of any it had.</summary>
    public void LoadInterstitial(string adUnitId)
    {
        DisposeInterstitial(adUnitId);
        InterstitialAd ad = new InterstitialAd(adUnitId);
        interstitials[adUnitId] = ad;
        ad.LoadAd();
    }

    public void DisposeInterstitial(string adUnitId)
    {
        InterstitialAd ad;
        if(interstitials.TryGetValue(adUnitId, out ad))
        {
            ad.Destroy();
            interstitials.Remove(adUnitId);
        }
    }

    public void PresentInterstitial(string adUnitId)
    {
        if(IsInterstitialLoaded(adUnitId))
        {
            interstitials[adUnitId].Show();
        }
    }

    public bool IsInterstitialLoaded(string adUnitId)
    {
        InterstitialAd ad;
        return interstitials.TryGetValue(adUnitId, out ad) && ad.IsLoaded();
    }
}
