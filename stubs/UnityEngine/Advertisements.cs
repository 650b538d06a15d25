// Stand-in for Unity Ads (UnityEngine.Advertisements) on an Android device: once initialized with
// a game id, every placement is filled with a blank ad; a shown ad plays and closes at once.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public enum DebugLevel { None }

        /// <summary>The placement of each ad shown.</summary>
        public static readonly List<string> shown = new List<string>();

        static Advertisement()
        {
            Time.Resetting += () =>
            {
                shown.Clear();
                isInitialized = debugMode = false;
                gameId = null;
                debugLevel = DebugLevel.None;
            };
        }

        /// <summary>Unity Ads runs on Android.</summary>
        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }
        public static string gameId { get; private set; }
        public static bool debugMode { get; set; }
        public static DebugLevel debugLevel { private get; set; }

        public static void Initialize(string appId, bool test)
        {
            gameId = appId;
            isInitialized = !string.IsNullOrEmpty(appId);
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized && !string.IsNullOrEmpty(placementId);
        }

        public static void Show(string placementId)
        {
            if(IsReady(placementId))
            {
                shown.Add(placementId);
            }
        }
    }
}
