/*
 * Builds the banner and interstitial ad clients, each from the Android implementation and handed
 * the caller's listener. No platform check is made, so callers get Android clients on any
 * platform.
 */
using UnityEngine;

namespace GoogleMobileAds
{
    /// <summary>
    /// A factory for creating Google Mobile Ads clients.
    /// </summary>
    internal class GoogleMobileAdsClientFactory
    {
        internal static GoogleMobileAds.Common.IGoogleMobileAdsBannerClient
            GetGoogleMobileAdsBannerClient(GoogleMobileAds.Common.IAdListener listener)
        {
            return new GoogleMobileAds.Android.AndroidBannerClient(listener);
        }

        internal static GoogleMobileAds.Common.IGoogleMobileAdsInterstitialClient
            GetGoogleMobileAdsInterstitialClient(GoogleMobileAds.Common.IAdListener listener)
        {
            return new GoogleMobileAds.Android.AndroidInterstitialClient(
                listener);
        }

    }
}
