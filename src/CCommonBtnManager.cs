/*
 * Sends UI button events to the manager they act on. Each button instance sets m_nIndex to a
 * CSystemConfig.COMMON_BTN value and, where the action needs one, m_nSubIndex as its argument.
 * OnPress and OnClick switch on m_nIndex. Most cases find their target GameObject by tag at click
 * time and call a method on one of its components; only the GameEngine object is cached, in Start.
 * The same component serves popups, the upgrade screen, gameplay, the shop and the options screen.
 */
using UnityEngine;

public class CCommonBtnManager : MonoBehaviour {

	/// <summary>
	/// Selects the action by its CSystemConfig.COMMON_BTN value; an unmatched value does nothing
	/// beyond the button sound.
	/// </summary>
	public int m_nIndex;
	/// <summary>
	/// Passed through as an argument, for example an upgrade item, a coin pack, a share target or a
	/// language. For GOTO_REVIEW and BLOCK_SWIPE it is a flag where 0 picks one branch and any
	/// other value picks the other.
	/// </summary>
	public int m_nSubIndex;

	GameObject m_goGameEngine;

	// Use this for initialization
	void Start () {
		// Only cases that use m_goGameEngine depend on Start having run; the other cases look up
		// their target again on every click.
		m_goGameEngine = GameObject.FindGameObjectWithTag("GameEngine");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Handles the press message, which arrives separately from the click. BREAK reaches both
	/// OnPressBreak here and OnClickBreak in OnClick, while ACCEL only logs in both.
	/// </summary>
	void OnPress() {

		switch(m_nIndex) {
		case (int)CSystemConfig.COMMON_BTN.BREAK:
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().OnPressBreak();
			break;
		case (int)CSystemConfig.COMMON_BTN.ACCEL:
			Debug.Log("Accelerator OnPress");
			break;
		default:
			return;
		}
	}

	void OnClick() {
		// The button sound plays before the switch, so it sounds for every index except BREAK,
		// including values that match no case.
		if(m_nIndex != (int)CSystemConfig.COMMON_BTN.BREAK) {
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayButton();
		}
		
		// Tag lookups happen at click time, so the tagged screen must exist and be active;
		// FindGameObjectWithTag finds only active objects.
		switch(m_nIndex) {

		//Common
		case (int)CSystemConfig.COMMON_BTN.OPTION_SHOW:
			m_goGameEngine.GetComponent<CPopupManager>().ShowOption();
			break;
		case (int)CSystemConfig.COMMON_BTN.POPUP_HIDE:
			m_goGameEngine.GetComponent<CPopupManager>().HidePopup();
			break;
		case (int)CSystemConfig.COMMON_BTN.OPTION_SOUND:
			m_goGameEngine.GetComponent<CPopupManager>().OnClickOptionSound();
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOP:
			m_goGameEngine.GetComponent<CPopupManager>().ShowShop();
			break;
		case (int)CSystemConfig.COMMON_BTN.UPGRADE:
			m_goGameEngine.GetComponent<CPopupManager>().ShowUpgrade();
			break;
		case (int)CSystemConfig.COMMON_BTN.FREE:
			m_goGameEngine.GetComponent<CPopupManager>().ShowFree();
			break;
		case (int)CSystemConfig.COMMON_BTN.WATCH_ADS:
			// Only starts the coin video. The coins are paid later in CAdsManager's result
			// callback, and only if the video finishes.
			m_goGameEngine.GetComponent<CAdsManager>().WatchVideoAds((int)CSystemConfig.ADS_TYPE.GET_COIN);
			break;
		case (int)CSystemConfig.COMMON_BTN.SHARE_FB:
			GameObject.FindGameObjectWithTag("UIFree").GetComponent<CUIFreeManager>().ShareFB();
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOW_LEADERBOARD:
			m_goGameEngine.GetComponent<CSocialManager>().ShowLeaderboard();
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOW_ACHIEVEMENTS:
			m_goGameEngine.GetComponent<CSocialManager>().ShowAchievements();
			break;
		case (int)CSystemConfig.COMMON_BTN.PLAY_INGAME:
			// PLAY_INGAME and GO_TITLE differ only in the scene state they pass to ChangeScene.
			m_goGameEngine.GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.READY);
			break;

		//UIUpgrade
		case (int)CSystemConfig.COMMON_BTN.BACKPAGE:
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().OnClickBackPage();
			break;
		case (int)CSystemConfig.COMMON_BTN.NEXTPAGE:
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().OnClickNextPage();
			break;
		case (int)CSystemConfig.COMMON_BTN.GO_TITLE:
			m_goGameEngine.GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.TITLE);
			break;
		case (int)CSystemConfig.COMMON_BTN.ITEM_UNLOCK:
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().OnClickUnlock();
			break;
		case (int)CSystemConfig.COMMON_BTN.ITEM_UPGRADE:
			// The upgrade screen receives the button's own m_nSubIndex, so each item button in the
			// list sets its own value.
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().OnClickUpgrade(m_nSubIndex);
			break;
		case (int)CSystemConfig.COMMON_BTN.ITEM_SELECT:
			GameObject.FindGameObjectWithTag("UIUpgrade").GetComponent<CUIUpgradeManager>().OnClickSelect();
			break;

		//UIGamePlay
		case (int)CSystemConfig.COMMON_BTN.BREAK:
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().OnClickBreak();
			break;
		case (int)CSystemConfig.COMMON_BTN.CHANGE_MODE:
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().OnClickChangeMode();
			break;

		//UIGameOver
		case (int)CSystemConfig.COMMON_BTN.BUY_ITEM:
			// BUY_ITEM runs the game-over screen's watch-ads handler, not a purchase.
			GameObject.FindGameObjectWithTag("UIGameOver").GetComponent<CUIGameOverManager>().OnClickWatchAds();
			break;

		//UIOption
		case (int)CSystemConfig.COMMON_BTN.APP_EXIT:
			// APP_EXIT wipes all saved preferences before quitting, so the next launch loads every
			// default in CCommonLoadManager; APP_QUIT below quits without clearing them.
			SecurityPlayerPrefs.DeleteAll();
			Application.Quit();
			break;
		case (int)CSystemConfig.COMMON_BTN.QUALITY:
			GameObject.FindGameObjectWithTag("UIPopupOption").GetComponent<CUIOptionManager>().OnClickQuality();
			break;
		case (int)CSystemConfig.COMMON_BTN.INTRODUCE:
			GameObject.FindGameObjectWithTag("UIPopupOption").GetComponent<CUIOptionManager>().OnClickShowIntro();
			break;

		//UIAccelerator
		case (int)CSystemConfig.COMMON_BTN.ACCEL:
			Debug.Log("Accelerator OnClick");
			break;

		//UILeaderboard
		case (int)CSystemConfig.COMMON_BTN.UPDATE_RANK:
			m_goGameEngine.GetComponent<CSocialManager>().LoadPlayerCenteredScoresAll();
			break;
		case (int)CSystemConfig.COMMON_BTN.GGL_SIGNIN:
			m_goGameEngine.GetComponent<CSocialManager>().GPGLogin();
			break;

		//UIShop
		case (int)CSystemConfig.COMMON_BTN.BUYCOIN:
			// The coin pack to buy comes from m_nSubIndex.
			GameObject.FindGameObjectWithTag("UIShop").GetComponent<CUIShopManager>().OnClickBuyCoin(m_nSubIndex);
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOW_GACHA:
			m_goGameEngine.GetComponent<CPopupManager>().ShowGacha();
			break;



		//UIPopupGacha
		case (int)CSystemConfig.COMMON_BTN.GACHA:
			GameObject.FindGameObjectWithTag("UIPopupGacha").GetComponent<CUIPopupGacha>().OnClickGacha();
			break;
		case (int)CSystemConfig.COMMON_BTN.PLAY:
			GameObject.FindGameObjectWithTag("UIPopupGacha").GetComponent<CUIPopupGacha>().OnClickPlay();
			break;


		//UICartoonNotice
		case (int)CSystemConfig.COMMON_BTN.BACK_TITLE:
			GameObject.FindGameObjectWithTag("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().OnClickHide();
			break;
		case (int)CSystemConfig.COMMON_BTN.GOTO_REVIEW:
			// A value of 0 calls OnClickReview with its default argument; any other value passes
			// false.
			if(m_nSubIndex == 0)
				GameObject.FindGameObjectWithTag("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().OnClickReview();
			else
				GameObject.FindGameObjectWithTag("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().OnClickReview(false);
			break;
		case (int)CSystemConfig.COMMON_BTN.MORE_GAME:
			GameObject.FindGameObjectWithTag("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().OnClickMoreGames();
			break;
		case (int)CSystemConfig.COMMON_BTN.APP_QUIT:
			Application.Quit();
			break;

		//GameOver
		case (int)CSystemConfig.COMMON_BTN.GO_SHARE:
			// The share target comes from m_nSubIndex.
			GameObject.FindGameObjectWithTag("UIGameOver").GetComponent<CUIGameOverManager>().OnClickShare(m_nSubIndex);
			break;

		//InGame
		case (int)CSystemConfig.COMMON_BTN.BTN_PAUSE:
			GameObject.FindGameObjectWithTag("UIInGame").GetComponent<CUIInGameManager>().OnClickPause();
			break;
		case (int)CSystemConfig.COMMON_BTN.BTN_PLAY:
			GameObject.FindGameObjectWithTag("UIInGame").GetComponent<CUIInGameManager>().OnClickPlay();
			break;

		//Common_2
		case (int)CSystemConfig.COMMON_BTN.SHOW_NOTICE:
			m_goGameEngine.GetComponent<CPopupManager>().OnClickNotice();
			break;
		
		case (int)CSystemConfig.COMMON_BTN.SHOW_CREDIT:
			// SHOW_CREDIT and SHOW_BHELP show localized text fetched by key through
			// CLanguageManager, and look up GameEngine by tag instead of using the cached field.
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice(CLanguageManager.GetLanguage("Credit"));
			break;

		case (int)CSystemConfig.COMMON_BTN.SHOW_CARTOON:
			GameObject.FindGameObjectWithTag("UIMain").GetComponent<CUIMainManager>().ShowCartoon();
			break;

		case (int)CSystemConfig.COMMON_BTN.LEVELUP:
			// The level-up option comes from m_nSubIndex.
			GameObject.FindGameObjectWithTag("UIPopupLevelUp").GetComponent<CUIPopupLevelUp>().OnClickLevelUp(m_nSubIndex);
			break;

		case (int)CSystemConfig.COMMON_BTN.LANGUAGE:
			GameObject.FindGameObjectWithTag("UIPopupOption").GetComponent<CUIOptionManager>().OnClickLanguage();
			break;
		case (int)CSystemConfig.COMMON_BTN.CHANGE_LANGUAGE:
			// The chosen language comes from m_nSubIndex.
			GameObject.FindGameObjectWithTag("UIPopupOption").GetComponent<CUIOptionManager>().OnClickChangeLanguage(m_nSubIndex);
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOW_BLOCK:
			m_goGameEngine.GetComponent<CPopupManager>().ShowBlock();
			break;
		case (int)CSystemConfig.COMMON_BTN.BLOCK_SWIPE:
			// A value of 0 pages back; any other value pages forward.
			if(m_nSubIndex == 0)
				GameObject.FindGameObjectWithTag("UIBlock").GetComponent<CUIBlockManager>().OnClickBack();
			else
				GameObject.FindGameObjectWithTag("UIBlock").GetComponent<CUIBlockManager>().OnClickNext();
			break;
		case (int)CSystemConfig.COMMON_BTN.BLOCK_UPGRADE:
			GameObject.FindGameObjectWithTag("UIBlock").GetComponent<CUIBlockManager>().OnClickUpgrade(m_nSubIndex);
			break;
		case (int)CSystemConfig.COMMON_BTN.SHOW_BHELP:
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice(CLanguageManager.GetLanguage("HelpBlock"));
			break;

		case (int)CSystemConfig.COMMON_BTN.SHOW_ACHIEVE:
			m_goGameEngine.GetComponent<CPopupManager>().ShowAchievements();
			break;
		case (int)CSystemConfig.COMMON_BTN.ACHIEVE_GETREW:
			// The achievement whose reward is collected comes from m_nSubIndex.
			GameObject.FindGameObjectWithTag("UIAchievements").GetComponent<CUIAchievementsManager>().OnClickGetReward(m_nSubIndex);
			break;

		case (int)CSystemConfig.COMMON_BTN.VOICE:
			GameObject.FindGameObjectWithTag("UIPopupOption").GetComponent<CUIOptionManager>().OnClickVoice();
			break;

		case (int)CSystemConfig.COMMON_BTN.HELP_FACEBOOK:
			string	sURL;
			// The Korean game language gets one help page; every other language gets the second
			// one.
			if(CLanguageManager.GetGameLanguage() == (int)eGameLanguage.KOR) {
				sURL = "http://community.example/help/6";
			} else {
				sURL = "https://social.example/posts/1";
			}
			Application.OpenURL(sURL);
			break;

		// Unmatched indexes end here with no action.
		default:
			return;
		}
	}
}
