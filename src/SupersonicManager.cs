/// <summary>
/// Runs Supersonic interstitials and rewarded videos for the SS nodes.
/// </summary>
public class SupersonicManager : SingletonMonoBehavior<SupersonicManager>
{
    /// <summary>
    /// Like every method here, this passes straight to the static Supersonic call of the same name,
    /// so this component keeps no state and any instance reaches the same SDK.
    /// </summary>
    public void StartSDK()
    {
        Supersonic.start();
    }

    public void InitInterstitial(string appKey)
    {
        Supersonic.initInterstitial(appKey);
    }

    public void InitRewardedVideo(string appKey)
    {
        Supersonic.initRewardedVideo(appKey);
    }

    public void LoadInterstitial()
    {
        Supersonic.loadInterstitial();
    }

    public void ShowInterstitial(string placement)
    {
        Supersonic.showInterstitial(placement);
    }

    public void ShowRewardedVideo(string placement)
    {
        Supersonic.showRewardedVideo(placement);
    }

    /// <summary>
    /// Asks the SDK on each call and caches nothing, so the answer is what the SDK reports at that
    /// moment.
    /// </summary>
    public bool IsInterstitialReady()
    {
        return Supersonic.isInterstitialReady();
    }

    public bool IsRewardedVideoAvailable()
    {
        return Supersonic.isRewardedVideoAvailable();
    }
}
