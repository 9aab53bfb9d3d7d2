// Stands in for the Google Mobile Ads plugin's InterstitialAd: passes each call on to its client
// and raises its events when the client reports back.

using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd : IAdListener
	{
		private IGoogleMobileAdsInterstitialClient m_client;

		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId)
		{
			m_client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
			m_client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			m_client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return m_client.IsLoaded();
		}

		public void Show()
		{
			m_client.ShowInterstitial();
		}

		void IAdListener.FireAdFailedToLoad(string strMessage)
		{
			AdFailedToLoadEventArgs args = new AdFailedToLoadEventArgs();
			args.Message = strMessage;
			AdFailedToLoad?.Invoke(this, args);
		}
	}
}
