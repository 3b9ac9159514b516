using GoogleMobileAds.Android;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
    // This class contains methods to instantiate Google Mobile Ads clients. You should never need
    // to instantiate clients yourself.
    internal class GoogleMobileAdsClientFactory
    {
        #region Client factory methods

        // This method returns an IGoogleMobileAdsBannerClient built for Android.
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            // Always builds the Android banner client on any platform, and passes the listener
            // straight to its constructor.
            return new AndroidBannerClient(listener);
        }

        // This method returns an IGoogleMobileAdsInterstitialClient built for Android.
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            // Same for interstitials: only the Android client is ever returned.
            return new AndroidInterstitialClient(listener);
        }

        #endregion
    }
}
