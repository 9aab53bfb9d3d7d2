// Stands in for the Google Mobile Ads plugin's Android banner client, that is for the device: a
// load succeeds while the device is online and fails while it is offline. No real ad is shown;
// the host reads GetShownBanner to print the banner now on screen.

using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		// Banners shown and not hidden since, the most recently shown last.
		private static List<AndroidBannerClient> m_listShown = new List<AndroidBannerClient>();

		private IAdListener m_listener;
		private string m_strAdUnitId;
		private AdSize m_adSize;
		private AdPosition m_ePosition;
		private bool m_bShown;
		private bool m_bLoaded;

		public AndroidBannerClient(IAdListener listener)
		{
			m_listener = listener;
		}

		/// <summary>
		/// For the host: describes the most recently shown banner that is on screen (shown, not
		/// hidden since, and its last load succeeded), or returns null when there is none.
		/// </summary>
		public static string GetShownBanner()
		{
			for(int i = m_listShown.Count - 1; i >= 0; i--)
			{
				AndroidBannerClient client = m_listShown[i];
				if(client.m_bShown && client.m_bLoaded)
				{
					return "banner " + client.m_strAdUnitId + " (" + client.m_adSize + ") at " + client.m_ePosition;
				}
			}
			return null;
		}

		public void CreateBannerView(string strAdUnitId, AdSize adSize, AdPosition position)
		{
			m_strAdUnitId = strAdUnitId;
			m_adSize = adSize;
			m_ePosition = position;
		}

		public void LoadAd(AdRequest request)
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				m_bLoaded = false;
				string strMessage = "Network Error";
				Debug.Log("AdMob: banner " + m_strAdUnitId + " failed to load: " + strMessage);
				m_listener.FireAdFailedToLoad(strMessage);
				return;
			}

			m_bLoaded = true;
		}

		public void ShowBannerView()
		{
			m_listShown.Remove(this);
			m_listShown.Add(this);
			m_bShown = true;
		}

		public void HideBannerView()
		{
			m_listShown.Remove(this);
			m_bShown = false;
		}
	}
}
