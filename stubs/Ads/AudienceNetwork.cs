// Stand-in for the Facebook Audience Network SDK's interstitials: a load is filled with a blank ad
// at once, and the ad stays valid until it is shown.
namespace AudienceNetwork
{
    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string placementId) { }

        public void LoadAd() { loaded = true; }

        public bool IsValid() { return loaded; }
    }
}
