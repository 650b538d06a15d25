using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads for the UAds nodes.
/// </summary>
public class UnityAdsManager : SingletonMonoBehavior<UnityAdsManager>
{
    /// <summary>Shows the placement's ad if one is ready.</summary>
    public void ShowAd(string placementId)
    {
        if(Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId);
        }
    }
}
