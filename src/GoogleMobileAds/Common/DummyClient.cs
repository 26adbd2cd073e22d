/*
 * Implements both the banner and interstitial ad client interfaces with methods that do nothing.
 * The listener is ignored, so this class never raises ad events. IsLoaded always reports true, so
 * callers can run their ad flow with no ad shown.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class DummyClient
        : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        public DummyClient(IAdListener listener)
        {
        }

        #region IGoogleMobileAdsBannerClient implementation
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowBannerView()
        {
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
        }
        #endregion

        #region IGoogleMobileAdsInterstitialClient implementation
        public void CreateInterstitialAd(string adUnitId)
        {
        }

        public bool IsLoaded()
        {
            // Callers that check this before showing will call ShowInterstitial, which also does
            // nothing.
            return true;
        }

        public void ShowInterstitial()
        {
        }

        public void DestroyInterstitial()
        {
        }
        #endregion
    }
}
