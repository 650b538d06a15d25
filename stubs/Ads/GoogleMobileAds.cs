// Stand-in for the Google Mobile Ads (AdMob) SDK's interstitials: a load is filled with a blank ad
// at once; showing it plays and closes it at once, after which it is no longer loaded.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        /// <summary>The ad unit of each ad shown.</summary>
        public static readonly List<string> shown = new List<string>();

        readonly string adUnitId;
        bool loaded;

        static InterstitialAd()
        {
            UnityEngine.Time.Resetting += () => shown.Clear();
        }

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd() { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if(loaded)
            {
                loaded = false;
                shown.Add(adUnitId);
            }
        }

        public void Destroy() { loaded = false; }
    }
}
