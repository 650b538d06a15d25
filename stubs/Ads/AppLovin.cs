// Stand-in for the AppLovin SDK: a preloaded interstitial and an incentivized one, each filled
// with a blank ad at once when asked for.
public static class AppLovin
{
    static bool interstitial;
    static bool incentInterstitial;

    static AppLovin()
    {
        UnityEngine.Time.Resetting += () => interstitial = incentInterstitial = false;
    }

    public static void PreloadInterstitial() { interstitial = true; }

    public static void LoadIncentInterstitial() { incentInterstitial = true; }

    public static bool HasPreloadedInterstitial() { return interstitial; }

    public static bool IsIncentInterstitialReady() { return incentInterstitial; }
}
