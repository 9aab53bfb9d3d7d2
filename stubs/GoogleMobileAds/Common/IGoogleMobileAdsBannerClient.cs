// Stands in for the Google Mobile Ads plugin's banner client interface.

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string strAdUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();
	}
}
