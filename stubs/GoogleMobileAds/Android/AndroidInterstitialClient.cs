// Stands in for the Google Mobile Ads plugin's Android interstitial client, that is for the
// device: a load succeeds while the device is online and fails while it is offline, and showing
// a loaded ad prints it instead of putting it on screen.

using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private IAdListener m_listener;
		private string m_strAdUnitId;
		private bool m_bLoaded;

		public AndroidInterstitialClient(IAdListener listener)
		{
			m_listener = listener;
		}

		public void CreateInterstitialAd(string strAdUnitId)
		{
			m_strAdUnitId = strAdUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				m_bLoaded = false;
				string strMessage = "Network Error";
				Debug.Log("AdMob: interstitial " + m_strAdUnitId + " failed to load: " + strMessage);
				m_listener.FireAdFailedToLoad(strMessage);
				return;
			}

			m_bLoaded = true;
		}

		public bool IsLoaded()
		{
			return m_bLoaded;
		}

		public void ShowInterstitial()
		{
			if(m_bLoaded == false)
			{
				Debug.Log("AdMob: interstitial " + m_strAdUnitId + " not shown, no ad loaded");
				return;
			}

			m_bLoaded = false;
			Debug.Log("AdMob: interstitial " + m_strAdUnitId + " shown");
		}
	}
}
