// Stands in for the Google Mobile Ads plugin's BannerView: passes each call on to its client and
// raises its events when the client reports back.

using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class BannerView : IAdListener
	{
		private IGoogleMobileAdsBannerClient m_client;

		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			m_client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
			m_client.CreateBannerView(adUnitId, size, position);
		}

		public void LoadAd(AdRequest request)
		{
			m_client.LoadAd(request);
		}

		public void Show()
		{
			m_client.ShowBannerView();
		}

		public void Hide()
		{
			m_client.HideBannerView();
		}

		void IAdListener.FireAdFailedToLoad(string strMessage)
		{
			AdFailedToLoadEventArgs args = new AdFailedToLoadEventArgs();
			args.Message = strMessage;
			AdFailedToLoad?.Invoke(this, args);
		}
	}
}
