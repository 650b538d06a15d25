// Stand-in for the AdColony SDK: the zones set up on the AdColony dashboard (a test fills them),
// the app configured with some of them, and interstitial video ads that are requested, filled with
// a blank ad at once, then shown and closed at once.
using System;
using System.Collections.Generic;

namespace AdColony
{
    /// <summary>An ad zone as the dashboard sets it up.</summary>
    public class Zone
    {
        public bool Enabled = true;
        public bool IsRewarded;
        public string RewardName = "";
        public int RewardAmount;
    }

    public class InterstitialAd
    {
        public readonly string ZoneId;

        internal InterstitialAd(string zoneId) { ZoneId = zoneId; }
    }

    public static class Ads
    {
        /// <summary>The zones on the dashboard, by id, for a test to fill.</summary>
        public static readonly Dictionary<string, Zone> dashboard = new Dictionary<string, Zone>();

        /// <summary>The zone of each ad shown.</summary>
        public static readonly List<string> shown = new List<string>();

        static readonly Dictionary<string, Zone> configured = new Dictionary<string, Zone>();

        public static event Action<InterstitialAd> OnRequestInterstitial;
        public static event Action<InterstitialAd> OnClosed;

        static Ads()
        {
            UnityEngine.Time.Resetting += () => { dashboard.Clear(); shown.Clear(); configured.Clear(); };
        }

        /// <summary>Sets the app up with the zones of the list that the dashboard holds; a missing
        /// list has none.</summary>
        public static void Configure(string appId, string store, string[] zoneIds)
        {
            configured.Clear();
            foreach(string id in zoneIds ?? new string[0])
            {
                if(id != null && dashboard.ContainsKey(id))
                {
                    configured[id] = dashboard[id];
                }
            }
        }

        /// <summary>The configured zone of that id, or null.</summary>
        public static Zone GetZone(string zoneId)
        {
            Zone zone;
            configured.TryGetValue(zoneId, out zone);
            return zone;
        }

        public static void RequestInterstitialAd(string zoneId)
        {
            Zone zone = GetZone(zoneId);
            if(zone != null && zone.Enabled)
            {
                OnRequestInterstitial?.Invoke(new InterstitialAd(zoneId));
            }
        }

        public static void ShowAd(InterstitialAd ad)
        {
            shown.Add(ad.ZoneId);
            OnClosed?.Invoke(ad);
        }
    }
}
