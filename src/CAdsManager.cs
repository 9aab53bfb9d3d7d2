/*
 * Puts ads into the game from two services: Google Mobile Ads for a bottom banner and an
 * interstitial, and Unity Ads for rewarded video. InitAds must run first, because it builds the
 * banner and interstitial that the show and hide methods use. Every public method returns at once
 * when Config.GetIsAds() is false. WatchVideoAds stores the pending reward type in m_nAdsType and
 * blocks a second request through m_bIsWatchingAds. OnAdsShowResultCallBack clears that flag and,
 * for a finished video, counts the view and pays either coins or upgrade experience.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class CAdsManager : MonoBehaviour {

    private BannerView bannerView;
    private InterstitialAd interAd;
    /// <summary>
    /// Kept so that ReadyInterAd can load the interstitial again with the same request.
    /// </summary>
    private AdRequest interRequest;

	public CGameSetting m_cGameSetting;
	public GameObject m_goUIFree;

	/// <summary>
	/// Reward type of the video now showing; OnAdsShowResultCallBack reads it to choose the payout.
	/// </summary>
	int m_nAdsType;
	bool m_bIsWatchingAds;
	/// <summary>
	/// One options object serves every rewarded show; InitAds attaches the result callback to it.
	/// </summary>
	UnityEngine.Advertisements.ShowOptions m_soUnityAds = new UnityEngine.Advertisements.ShowOptions();

	public void InitAds() {

		if(Config.GetIsAds() == false)
			return;

		UnityEngine.Advertisements.Advertisement.Initialize(m_cGameSetting.GetUnityAdsID(), false);
		m_soUnityAds.resultCallback = OnAdsShowResultCallBack;

		#region Admob
		bannerView = new BannerView(m_cGameSetting.GetAdmobBannerID(), AdSize.Banner, AdPosition.Bottom);
		AdRequest req = new AdRequest.Builder().Build();
		bannerView.LoadAd(req);
		bannerView.Show();

		interAd = new InterstitialAd(m_cGameSetting.GetAdmobInterID());
		interRequest = new AdRequest.Builder().Build();
		
		interAd.LoadAd(interRequest);
		#endregion Admob

	}

    void ReadyInterAd()
    {
		if(Config.GetIsAds() == false)
			return;
        interAd.LoadAd(interRequest);
    }

    public void ShowInterAd()
    {
		if(Config.GetIsAds() == false)
			return;
        if (interAd.IsLoaded())
        {
            interAd.Show();
        }
        else
        {
            ReadyInterAd();
            interAd.Show();
        }
    }

	public void ShowBannerView() {
		if(Config.GetIsAds() == false)
			return;
		bannerView.Show();
	}

	public void HideBannerView() {
		if(Config.GetIsAds() == false)
			return;
		bannerView.Hide();
	}

	public void WatchVideoAds(int nAdsType = 0) {

		if(Config.GetIsAds() == false)
			return;

		if(m_bIsWatchingAds == true)
			return;

		m_bIsWatchingAds = true;

		// Each path that does not call Show clears the flag again, or no later request could start
		// a video; after Show, only the callback clears it.
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			if(UnityEngine.Advertisements.Advertisement.IsReady()) {
				m_nAdsType = nAdsType;
				UnityEngine.Advertisements.Advertisement.Show("rewardedVideoZone", m_soUnityAds);
			}
			else
				m_bIsWatchingAds = false;
		}
		else
			m_bIsWatchingAds = false;
	}

	private void OnAdsShowResultCallBack(UnityEngine.Advertisements.ShowResult result)
	{
		// Cleared before the result is checked, so a skipped or failed video also frees the next
		// request.
		m_bIsWatchingAds = false;
		
		if(result != UnityEngine.Advertisements.ShowResult.Finished)
			return;

		if(Config.GetIsAds() == false)
			return;

		CSystemConfig.AddWatchAds();

		if(m_nAdsType == (int)CSystemConfig.ADS_TYPE.GET_COIN) {
			// nCnt is the count before this view and picks the popup below; nCurCnt is the count
			// after it and feeds the score and achievements.
			int nCnt = CUserInfo.GetResultAdsCnt();
			int nCurCnt = CUserInfo.AddResultAdsCnt();

            GetComponent<CSocialManager>().ReportScore(2, nCurCnt);
            CAchievementsInfo.AddAchievementValue(5, 1);
            // The else-if chain reports only the highest threshold reached; for example, a count
            // of 150 reports achievement 8 only.
            if(nCurCnt >= 1000)
                GetComponent<CSocialManager>().ReportAchievement(9, 100);
            else if(nCurCnt >= 100)
                GetComponent<CSocialManager>().ReportAchievement(8, 100);
            else if(nCurCnt >= 10)
                GetComponent<CSocialManager>().ReportAchievement(7, 100);

			// From the free-coins popup the ad pays its coins and starts its wait there.
			if(m_goUIFree.activeSelf) {
				m_goUIFree.GetComponent<CUIFreeManager>().FinishAds();
			}
			else if((nCnt % 5) == 4) {
				GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice("34342", (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_10COINS);
			}
			else {
				GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice("34342", (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_5COINS);
			}
		}
		else if(m_nAdsType == 1) {
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().ReceiveExperience();
		}
	}
}
