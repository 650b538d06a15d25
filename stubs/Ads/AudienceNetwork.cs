// Stand-in for the Facebook Audience Network SDK's interstitials: a load is filled with a blank ad
// at once, and the ad stays valid until it is shown.
namespace AudienceNetwork
{
    public class InterstitialAd
    {
        public readonly string placementId;
        bool loaded;

        public InterstitialAd(string placementId) { this.placementId = placementId; }

        public void LoadAd() { loaded = true; }

        public bool IsValid() { return loaded; }
    }
}
