// Stand-in for the Chartboost SDK: ads are cached per location when asked for (filled with a blank
// ad at once); a shown interstitial leaves the cache and stays visible.
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name) { this.name = name; }

        public static CBLocation locationFromName(string name) { return new CBLocation(name ?? ""); }

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static readonly HashSet<string> cached = new HashSet<string>();
        static bool impressionVisible;

        static Chartboost()
        {
            UnityEngine.Time.Resetting += () => { cached.Clear(); impressionVisible = false; };
        }

        public static void cacheInterstitial(CBLocation location) { cached.Add("interstitial/" + location); }

        public static void cacheRewardedVideo(CBLocation location) { cached.Add("rewarded/" + location); }

        public static void cacheMoreApps(CBLocation location) { cached.Add("moreapps/" + location); }

        public static bool hasInterstitial(CBLocation location) { return cached.Contains("interstitial/" + location); }

        public static bool hasRewardedVideo(CBLocation location) { return cached.Contains("rewarded/" + location); }

        public static bool hasMoreApps(CBLocation location) { return cached.Contains("moreapps/" + location); }

        public static void showInterstitial(CBLocation location)
        {
            impressionVisible = cached.Remove("interstitial/" + location);
        }

        public static bool isImpressionVisible() { return impressionVisible; }
    }
}
