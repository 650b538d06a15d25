// Stand-in for the Supersonic ad SDK. Once started and given an app key for a kind of ad, it
// serves that kind: an interstitial load is filled with a blank ad; rewarded videos are always
// available. A shown ad plays and closes at once; a shown interstitial must be loaded again.
using System.Collections.Generic;

public static class Supersonic
{
    /// <summary>The placement of each ad shown.</summary>
    public static readonly List<string> shown = new List<string>();

    static bool started;
    static string interstitialKey;
    static string rewardedVideoKey;
    static bool interstitialLoaded;

    static Supersonic()
    {
        UnityEngine.Time.Resetting += () =>
        {
            shown.Clear();
            started = interstitialLoaded = false;
            interstitialKey = rewardedVideoKey = null;
        };
    }

    public static void start() { started = true; }

    public static void initInterstitial(string appKey) { interstitialKey = appKey; }

    public static void initRewardedVideo(string appKey) { rewardedVideoKey = appKey; }

    public static void loadInterstitial() { interstitialLoaded = started && interstitialKey != null; }

    public static bool isInterstitialReady() { return interstitialLoaded; }

    public static void showInterstitial(string placement)
    {
        if(interstitialLoaded)
        {
            interstitialLoaded = false;
            shown.Add(placement);
        }
    }

    public static bool isRewardedVideoAvailable() { return started && rewardedVideoKey != null; }

    public static void showRewardedVideo(string placement)
    {
        if(isRewardedVideoAvailable())
        {
            shown.Add(placement);
        }
    }
}
