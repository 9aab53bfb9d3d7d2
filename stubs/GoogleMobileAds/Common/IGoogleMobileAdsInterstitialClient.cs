// Stands in for the Google Mobile Ads plugin's interstitial client interface.

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string strAdUnitId);

		void LoadAd(AdRequest request);

		bool IsLoaded();

		void ShowInterstitial();
	}
}
