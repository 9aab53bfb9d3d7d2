/*
 * Drives the game-over screen. Show hides the result panels, captures part of the screen into
 * m_texFinish, waits, and then either plays the newspaper drop or calls SettingGameOver directly.
 * SettingGameOver counts the play, shows the panels, fills the scores, tips and ad button, may
 * open the review notice, and updates achievements. The ad button follows a cooldown kept as UTC
 * ticks in CUserInfo. Coin rewards animate the counter and push the cooldown forward. Sharing
 * reuses the newspaper with the captured image. Update keeps the tip and reward bubbles pulsing
 * between scales 0.95 and 1.05.
 */
using UnityEngine;
using System.Collections;

public class CUIGameOverManager : MonoBehaviour {
	public UILabel		m_uiScore;
	public UILabel		m_uiBest;
	public UILabel		m_uiCoin;

	public GameObject	m_goTipMain;
	public UILabel		m_uiTipMain;

	public GameObject	m_goTipBubble;

	public UILabel		m_uiLabelAds;

	public GameObject	m_goBtnGacha;
	public UILabel		m_uiLabelGacha;

	public GameObject	m_goNewspaper;
	public UITexture	m_uiTexCapture;

	public UILabel[]	m_uiLabelNewspager = new UILabel[5];

	public GameObject	m_goButtons;
	public GameObject	m_goScores;
	public GameObject	m_goMsg;
	public GameObject	m_goPain;
	public GameObject	m_goPunishment;
	public UISprite		m_uiSpritePain;
	public UISprite		m_uiSpritePunishment;

	public UISprite		m_uiSpriteNewspaper;
	public UISprite		m_uiSpriteNewspaperAds;

	public UILabel		m_uiLabelCoin;
	public UISprite		m_uiSpriteCoin;

	/// <summary>
	/// Index 0 is the Facebook reward tip and index 1 the Twitter one, matching nShareType in
	/// ShareDisplay and FinishShare.
	/// </summary>
	public GameObject[]	m_goTipReward = new GameObject[2];
	public GameObject	m_goTipFBRewardBubble;
	public GameObject	m_goTipTWRewardBubble;

	/// <summary>
	/// Cleared by every Show, so the first share after a new game refills the newspaper with
	/// current data.
	/// </summary>
	private bool		m_bInitNewspaper;

	/// <summary>
	/// This is the scale change per second, so a sweep from 0.95 to 1.05 takes 0.1 / 0.2 = 0.5 s.
	/// </summary>
	private float		m_fBoundingTime = 0.2f;
	/// <summary>
	/// 0 means growing and 1 means shrinking.
	/// </summary>
	private int			m_nBoundingDirection;

	/// <summary>
	/// The component owns this capture, and the previous texture is destroyed when a new one
	/// replaces it.
	/// </summary>
	private Texture2D	m_texFinish;

	// Use this for initialization
	void Start () {
		if (true == m_goNewspaper.activeSelf)
			m_goNewspaper.SetActive(false);	

		transform.localPosition = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
		// Tip Bounding
		float fDeltaTime = Time.deltaTime;
		float fScale = m_goTipMain.transform.localScale.x;
		// Only the main tip's scale is read, and every bubble copies it, so all pulse in step.
		if (m_nBoundingDirection == 0)
			fScale += fDeltaTime * m_fBoundingTime;
		else
			fScale -= fDeltaTime * m_fBoundingTime;

		m_goTipMain.transform.localScale = new Vector3(fScale, fScale, fScale);
		if (m_goTipBubble.activeSelf)
			m_goTipBubble.transform.localScale = new Vector3(fScale, fScale, fScale);
		m_goTipTWRewardBubble.transform.localScale = new Vector3(fScale, fScale, fScale);
		m_goTipFBRewardBubble.transform.localScale = new Vector3(fScale, fScale, fScale);

		// The direction flips only after a bound is passed, so the scale can overshoot 1.05 or
		// 0.95 by one frame's step.
		if (fScale >= 1.05f)
			m_nBoundingDirection = 1;	
		else if (fScale <= 0.95f)
			m_nBoundingDirection = 0;
	}

	public void Show(int nOption = 0) {
		m_bInitNewspaper = false;

		bool bNewspaper = false;

		// Only option 1 plays the newspaper, and every other value goes straight to the results.
		if (nOption == 1)
			bNewspaper = true;

		// When finished all score show,
		StartCoroutine(ShowDisplay(bNewspaper));
	}

	IEnumerator ShowDisplay(bool bNewspaper) {
		if (true == m_goButtons.activeSelf)
			m_goButtons.SetActive(false);	
		if (true == m_goMsg.activeSelf)
			m_goMsg.SetActive(false);
		if (true == m_goScores.activeSelf)
			m_goScores.SetActive(false);

		HideGameOverCartoon();

		for (int iIndex = 0; iIndex < 2; ++iIndex) {
			if (true == m_goTipReward[iIndex].activeSelf)
				m_goTipReward[iIndex].SetActive(false);
		}

		// ReadPixels copies from the screen, so the capture waits for end of frame, after a frame
		// with the panels hidden has been drawn.
		yield return new WaitForEndOfFrame();

		// Get Capture
		int width = Screen.width;
		int height = Screen.height;

		yield return new WaitForEndOfFrame();
	
		// The capture rectangle is given in a 640x1136 reference layout and scaled to the real
		// screen. Multiplying before dividing keeps integer precision. For 1080x1920: x1 = 118, x2
		// = 624, y1 = 309, y2 = 985, giving a 506x676 capture.
		int x1 = 70;
		int x2 = 370;
		int y1 = 183;
		int y2 = 583;
		
		// Screen Ratio Adjust
		x1 = x1 * width / 640;
		x2 = x2 * width / 640;
		y1 = y1 * height / 1136;
		y2 = y2 * height / 1136;

		width = x2 - x1;
		height = y2 - y1;

		// An RGB24 texture with mipmaps. Apply uploads the pixels read in.
		Texture2D texture = new Texture2D (width, height, TextureFormat.RGB24, true);
		texture.ReadPixels(new Rect(x1, y1, width, height), 0, 0);
		texture.Apply();

		// The previous capture is destroyed, because textures created in code are not freed
		// automatically.
		if (m_texFinish != null)
			Destroy(m_texFinish);
		m_texFinish = texture;

		// The screen stays bare for one second after the capture before the results or newspaper
		// appear.
		yield return new WaitForSeconds(1.0f);

		if (bNewspaper)
			StartCoroutine("ShowNewspaper");
		else
			SettingGameOver();
	}

	/// <summary>
	/// The newspaper appears tilted 20 degrees and shrinks from scale 1 at 1.2 per second. The loop
	/// stops before going below 0.5, which takes about 0.42 s.
	/// </summary>
	IEnumerator ShowNewspaper() {
		if (false == m_goNewspaper.activeSelf)
			m_goNewspaper.SetActive(true);

		SetNewspaper();

		m_goNewspaper.transform.localPosition = new Vector3(0, 0, 0);
		m_goNewspaper.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 20));

		float	fTotalDeltaTime = 0.0f;
		float	fScale = 0.0f;

		while (true) {
			fTotalDeltaTime += Time.deltaTime;
			
			fScale = 1.0f - (float)(fTotalDeltaTime * 1.2);

			if (fScale <= 0.5f)
				break;

			m_goNewspaper.transform.localScale = new Vector3(fScale, fScale, 1.0f);
			yield return new WaitForEndOfFrame();
		}

		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayDropPaper();

		// The loop exits before applying the last scale, so the final 0.5 is set exactly here.
		m_goNewspaper.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);

		yield return new WaitForSeconds(2.0f);

		// The newspaper is hidden after two seconds, but the capture stays in m_texFinish for
		// later sharing.
		m_goNewspaper.SetActive(false);

		SettingGameOver();
	}

	public void SettingGameOver() {
		// Increments the total play count every time, since this method runs on every showing.
		int nTotalPlayCnt = CSystemConfig.AddTotalPlayCnt();


		// Show Display
		if (false == m_goButtons.activeSelf)
			m_goButtons.SetActive(true);	
		if (false == m_goMsg.activeSelf)
			m_goMsg.SetActive(true);
		if (false == m_goScores.activeSelf)
			m_goScores.SetActive(true);

		ShowGameOverCartoon();

		// A reward tip shows only for a share type that has not been rewarded yet.
		for (int iIndex = 0; iIndex < 2; ++iIndex) {
			if (CUserInfo.IsRewardPost(iIndex)) {
				if (m_goTipReward[iIndex].activeSelf)
					m_goTipReward[iIndex].SetActive(false);
			}
			else {
				if (false == m_goTipReward[iIndex].activeSelf)
					m_goTipReward[iIndex].SetActive(true);
			}
		}

		// Score
		m_uiScore.text = CUserInfo.GetScore().ToString();
		// The best-score source depends on the level: 0 easy, 1 the CSystemConfig value, 10
		// arcade. Any other level leaves the label unchanged.
		if (CUserInfo.GetGameLevel() == 0)
			m_uiBest.text = CUserInfo.GetBestScoreEasy().ToString();
		else if (CUserInfo.GetGameLevel() == 1)
			m_uiBest.text = CSystemConfig.GetBestScore().ToString();
		else if (CUserInfo.GetGameLevel() == 10)
			m_uiBest.text = CUserInfo.GetBestScoreArcade().ToString();


		DisplayTip();
		UpdateWatchAds();

		m_uiLabelGacha.text = CLanguageManager.GetLanguage("Btn_Gacha");

		transform.localPosition = new Vector3(0, 0, 0);


		// The review notice opens while no answer is stored and today's play count is a multiple
		// of 14, such as 14 or 28.
		if (CUserInfo.GetReviewStat() == 0 && 
			(CSystemConfig.GetTodayPlayCnt() % 14) == 0) {
			GameObject.FindGameObjectWithTag("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().Show((int)CUICartoonNoticeManager.NOTICE_STATE.OPEN_REVIEW);
		}

		// Only levels 0 and 1 add to achievements 0 to 3, with a count of 1 plus the score. Other
		// levels add nothing here.
		if (CUserInfo.GetGameLevel() == 0) {
			CAchievementsInfo.AddAchievementValue(0, 1);
			CAchievementsInfo.AddAchievementValue(1, CUserInfo.GetScore());
		}
		else if (CUserInfo.GetGameLevel() == 1) {
			CAchievementsInfo.AddAchievementValue(2, 1);
			CAchievementsInfo.AddAchievementValue(3, CUserInfo.GetScore());
		}

		// Only the highest milestone reached is reported each time. For example, a total of 150
		// reports achievement 5.
		if (nTotalPlayCnt >= 1000)
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().ReportAchievement(6, 100);
		else if (nTotalPlayCnt >= 100)
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().ReportAchievement(5, 100);
		else if (nTotalPlayCnt >= 10)
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().ReportAchievement(4, 100);
	}

	/// <summary>
	/// When the cooldown has passed, the label shows the coin offer. Otherwise a countdown
	/// coroutine takes over the label.
	/// </summary>
	private void UpdateWatchAds() {
		string strAds;
		long lNowTicks = System.DateTime.UtcNow.Ticks;

		if (lNowTicks > CUserInfo.GetNextAdsTime()) { // Ready to Ads
			// Before the free gift is used, the label shows the first text and the
			// GetAdsPrice(true) amount.
			if (CUserInfo.IsFreeGift() == false) {
				strAds = CLanguageManager.GetLanguage("Btn_Ads_000") + Config.GetAdsPrice(true) + "\nCoins";
			}
			else {
				int	nAdsCnt = CUserInfo.GetResultAdsCnt();

				// A result-ad count of 4, 9, 14 and so on offers the GetAdsPrice(true) amount, and
				// other counts offer GetAdsPrice(false).
				if ((nAdsCnt % 5) == 4) {
					strAds = CLanguageManager.GetLanguage("Btn_Ads_001") + Config.GetAdsPrice(true) + "\nCoins";	
				}
				else {
					strAds = CLanguageManager.GetLanguage("Btn_Ads_001") + Config.GetAdsPrice(false) + "\nCoins";
				}
			}

			m_uiLabelAds.text = strAds;
		}
		else {	// Please waiting...
			StartCoroutine("UpdateRemainTimeAds");
		}
	}

	/// <summary>
	/// Shows the remaining minutes and seconds once per second, rereading the next ad time each
	/// pass. When the time has passed, it calls UpdateWatchAds to show the offer again.
	/// </summary>
	IEnumerator UpdateRemainTimeAds() {
		long	lNowTicks = 0;
		long	lNextTicks = 0;
		long	lRemainTicks = 0;
		int		nSeconds = 0;
		int		nMinutes = 0;

		while (true) {
			lNowTicks = System.DateTime.UtcNow.Ticks;
			lNextTicks = CUserInfo.GetNextAdsTime();

			lRemainTicks = lNextTicks - lNowTicks;
			if (lRemainTicks < 0)
				break;

			nMinutes = WelteLio.Convert.Ticks2Minute(lRemainTicks);
			nSeconds = WelteLio.Convert.Ticks2Second(lRemainTicks);
		
			m_uiLabelAds.text = CLanguageManager.GetLanguage("Btn_Ads_002") + nMinutes.ToString("00") + " : " + nSeconds.ToString("00");

			yield return new WaitForSeconds(1.0f);
		}

		UpdateWatchAds();
	}

	private void SetNewspaper() {
		// The played character's index picks both the cut-in sprite and the name key.
		int			nCharacterIdx = GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().GetPlayCharacterIdx();

		// Capture
		m_uiTexCapture.mainTexture = m_texFinish;

		// Character
		string strSpriteName;
		if (CUserInfo.IsExperience()) {
			strSpriteName = "sprite_cutin_" + nCharacterIdx.ToString("0000");
		}
		else {
			strSpriteName = "sprite_cutin_" + nCharacterIdx.ToString("0000");
		}


		m_uiSpriteNewspaper.spriteName = strSpriteName;

		// Msgs
		strSpriteName = "charactername_" + nCharacterIdx.ToString("0000");
		// The character name key fills both label 0 and label 3.
		m_uiLabelNewspager[0].text = CLanguageManager.GetLanguage(strSpriteName) + ",";
		m_uiLabelNewspager[1].text = CUserInfo.GetScore().ToString() + CLanguageManager.GetLanguage("Newspaper_000");
		m_uiLabelNewspager[2].text = CLanguageManager.GetLanguage("Newspaper_001");
		m_uiLabelNewspager[3].text = CLanguageManager.GetLanguage("Newspaper_002") + CLanguageManager.GetLanguage(strSpriteName);
		

		// Level 0 shows "EASY", 1 "NORMAL", 10 "ARCADE", and any other level "UNKNOWN".
		if (CUserInfo.GetGameLevel() == 0)
			m_uiLabelNewspager[4].text = "EASY";
		else if (CUserInfo.GetGameLevel() == 1)
			m_uiLabelNewspager[4].text = "NORMAL";
		else if (CUserInfo.GetGameLevel() == 10)
   			m_uiLabelNewspager[4].text = "ARCADE";
		else
			m_uiLabelNewspager[4].text = "UNKNOWN";

		// Ad img
		if (CLanguageManager.GetGameLanguage() == (int)eGameLanguage.KOR)
			m_uiSpriteNewspaperAds.spriteName = "sprite_newspager_ads_kr";
		else
			m_uiSpriteNewspaperAds.spriteName = "sprite_newspager_ads";
	
		m_bInitNewspaper = true;
	}

	/// <summary>
	/// The first click grants the free gift directly: coins, a tip step and a label refresh. Later
	/// clicks request a GET_COIN video ad, only once the cooldown has passed. That reward is not
	/// granted here.
	/// </summary>
	public void OnClickWatchAds() {
		if (CUserInfo.IsFreeGift() == false) {
			CUserInfo.SetFreeGift(true);
	
			// AddCoin also pushes the cooldown when needed and refreshes the ad label.
			AddCoin(Config.GetAdsPrice(true));
			CUserInfo.AddGameOverTipStep();
	
			UpdateWatchAds();
		}
		else {
			long lNowTicks = System.DateTime.UtcNow.Ticks;
			
			if (lNowTicks >= CUserInfo.GetNextAdsTime()) {
				GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().WatchVideoAds((int)CSystemConfig.ADS_TYPE.GET_COIN);
			}
		}
	}

	/// <summary>
	/// Swaps the result panels for the newspaper, filling it first if this game has not filled it
	/// yet.
	/// </summary>
	public void OnClickShare(int nShareType) {
		if (true == m_goButtons.activeSelf)
			m_goButtons.SetActive(false);	
		if (true == m_goMsg.activeSelf)
			m_goMsg.SetActive(false);
		if (true == m_goScores.activeSelf)
			m_goScores.SetActive(false);
	
		HideGameOverCartoon();
	
		if (false == m_goNewspaper.activeSelf)
			m_goNewspaper.SetActive(true);
	
		if (false == m_bInitNewspaper)
			SetNewspaper();
	
		StartCoroutine(ShareDisplay(nShareType));
	}

	/// <summary>
	/// Each share type pays 100 coins only once, and repeats return before any change.
	/// </summary>
	public void FinishShare(int nShareType) {
		if (CUserInfo.IsRewardPost(nShareType))
			return;

		CUserInfo.SetRewardPost(nShareType, true);

		if (true == m_goTipReward[nShareType].activeSelf)
			m_goTipReward[nShareType].SetActive(false);

		AddCoin(100);
	}

	IEnumerator ShareDisplay(int nShareType) {
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().HideBannerView();

		// The coin label and sprite are saved and moved off-screen for the share, then restored
		// two seconds later.
		Vector3		vecLabelCoinPoz = m_uiLabelCoin.transform.localPosition;
		Vector3		vecSpriteCoinPoz = m_uiSpriteCoin.transform.localPosition;

		m_uiLabelCoin.transform.localPosition = new Vector3(9999, 9999, 9999);
		m_uiSpriteCoin.transform.localPosition = new Vector3(9999, 9999, 9999);

		m_goNewspaper.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 20));
		m_goNewspaper.transform.localPosition = new Vector3(20, 100, 0);
		m_goNewspaper.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

		// One end-of-frame wait lets the rearranged layout be drawn before the share call.
		yield return new WaitForEndOfFrame();

		if (nShareType == 0) {
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().ShareFacebook();
		}
		else if (nShareType == 1) {
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().ShareTwitter();
		}

		// The layout is restored after two seconds, whatever the share does.
		yield return new WaitForSeconds(2.0f);
		m_uiLabelCoin.transform.localPosition = vecLabelCoinPoz;
		m_uiSpriteCoin.transform.localPosition = vecSpriteCoinPoz;

		if (false == m_goButtons.activeSelf)
			m_goButtons.SetActive(true);	
		if (false == m_goMsg.activeSelf)
			m_goMsg.SetActive(true);
		if (false == m_goScores.activeSelf)
			m_goScores.SetActive(true);
	
		ShowGameOverCartoon();

		if (true == m_goNewspaper.activeSelf)
			m_goNewspaper.SetActive(false);

		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().ShowBannerView();
	}

	/// <summary>
	/// Game-over type 1 shows the pain panel and any other type shows punishment. Sprite names use
	/// a two-digit index, so character 3 gives "Character03_pain".
	/// </summary>
	private void ShowGameOverCartoon() {
		int nType = CUserInfo.GetGameOverType();
		int	nCharacterIdx = GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().GetPlayCharacterIdx();

		string	strSprite;
		if (1 == nType) {
			if (false == m_goPain.activeSelf)
				m_goPain.SetActive(true);
			if (true == m_goPunishment.activeSelf)
				m_goPunishment.SetActive(false);

			strSprite = "Character" + nCharacterIdx.ToString("00") + "_pain";
			m_uiSpritePain.spriteName = strSprite;
		}
		else {
			if (true == m_goPain.activeSelf)
				m_goPain.SetActive(false);
			if (false == m_goPunishment.activeSelf)
				m_goPunishment.SetActive(true);

			strSprite = "Character" + nCharacterIdx.ToString("00") + "_punishment";
			m_uiSpritePunishment.spriteName = strSprite;
		}
	}

	private void HideGameOverCartoon() {
		if (true == m_goPain.activeSelf)
			m_goPain.SetActive(false);
		if (true == m_goPunishment.activeSelf)
			m_goPunishment.SetActive(false);
	}

	/// <summary>
	/// When the result-ad count is above 0, the next ad time is pushed forward, and the label is
	/// rebuilt to match.
	/// </summary>
	public void AddCoin(int nCoin) {
		StartCoroutine(AddCoinEffect(nCoin));
	
		if (CUserInfo.GetResultAdsCnt() > 0)
			CUserInfo.AddNextAdsTime();

		UpdateWatchAds();
	}
	
	/// <summary>
	/// Reads the old total, then adds the coins, and counts the label up linearly over two seconds.
	/// Example: old 500 plus 100 shows 550 at 1 s.
	/// </summary>
	IEnumerator AddCoinEffect(int nCoin) {
		int 	nOldCoin = CSystemConfig.GetCoin();
		int 	nNowCoin = CSystemConfig.AddCoin(nCoin);
		int		nDisplayCoin;
		float	fTotalDeltaTime = 0.0f;
		float	fEffectTime = 2.0f;

		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayManyCoins();

		nDisplayCoin = nOldCoin;
	
		while (true) {
			fTotalDeltaTime += Time.deltaTime;

			if (fTotalDeltaTime > fEffectTime)
				break;

			// The truncating cast can lag slightly, and the loop ends before reaching the full
			// value.
			nDisplayCoin = nOldCoin + (int)(nCoin * (fTotalDeltaTime / fEffectTime));
			m_uiCoin.text = nDisplayCoin.ToString();
		
			yield return new WaitForEndOfFrame();
		}

		// Sets the exact new total from CSystemConfig, since the loop never displays it.
		m_uiCoin.text = nNowCoin.ToString();
	}

	/// <summary>
	/// A tip step of 1 or more shows a random main tip. A lower step shows the bubble instead,
	/// placed at (-140, -210) only at step 0.
	/// </summary>
	private void DisplayTip() {
		string		strTex;
		int			nRandom = 0;
		int			nTipStat = CUserInfo.GetGameOverTipStep();

		if (nTipStat >= 1) {
			if (m_goTipBubble.activeSelf)
				m_goTipBubble.SetActive(false);
			if (false == m_goTipMain.activeSelf)
				m_goTipMain.SetActive(true);

			// Random.Range with ints excludes the maximum, and only level 0 starts at 0, so tip
			// "Tip_main_000" appears only at level 0.
			if (CUserInfo.GetGameLevel() == 0)
				nRandom = Random.Range(0, CLanguageManager.m_nTipMainCnt);
			else
				nRandom = Random.Range(1, CLanguageManager.m_nTipMainCnt);

			strTex = "Tip_main_" + nRandom.ToString("000");	
			m_uiTipMain.text = CLanguageManager.GetLanguage(strTex);
		}
		else {
			if (false == m_goTipBubble.activeSelf)
				m_goTipBubble.SetActive(true);
			if (m_goTipMain.activeSelf)
				m_goTipMain.SetActive(false);

			if (nTipStat == 0)
				m_goTipBubble.transform.localPosition = new Vector3(-140, -210, 0);
		}
	}
}
