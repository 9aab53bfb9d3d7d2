/*
 * Runs a character page browser. m_nPage selects the character, and Show fills its name, stats,
 * icons, level bars, prices and option text. Each click handler either changes the page or spends
 * coins, then calls Show(true) to redraw without resetting the page. A locked page shows the
 * unlock price, and its select button asks for a video ad instead of choosing. An unlocked page
 * becomes the using character. ReceiveExperience passes the page to CUserInfo.SetExperience and
 * moves to the ready scene.
 */
using UnityEngine;

public class CUIUpgradeManager : MonoBehaviour 
{
	public UILabel m_uiLabelName;
	public UILabel m_uiLabelCharacter;
	public UILabel m_uiLabelSpeed;
	public UILabel m_uiLabelDamping;
	public UILabel m_uiLabelTxtSpeed;
	public UILabel m_uiLabelTxtDamping;
	public UILabel m_uiLabelTxtStatSpeed;
	public UILabel m_uiLabelTxtStatDamping;
	public UILabel m_uiLabelUnlockPrice;
	public UILabel m_uiLabelSpeedLvPrice;
	public UILabel m_uiLabelDampingLvPrice;
	
	public UISprite[] m_uiSpriteMomDistanceLv = new UISprite[10];
	public UISprite[] m_uiSpriteSpeedLv = new UISprite[5];
	public UISprite[] m_uiSpriteDampingLv = new UISprite[5];

	public UISprite m_uiSpriteImage;

	public UILabel m_uiLabelOption;

	public UISprite	m_uiSpriteBGImage;

	public UILabel m_uiLabelTxtName;
	public UILabel m_uiLabelTxtCharacterInfo;
	public UILabel m_uiLabelTxtMomDistance;
	public UILabel m_uiLabelBtnFreeShop;
	public UILabel m_uiLabelMomDistnaceLvPrice;

	public GameObject m_goUnlock;
	public GameObject m_goOption;
	public UILabel m_uiLabelSelect;
	public UILabel m_uiLabelGacha;

	/// <summary>
	/// Index of the displayed character, kept between 0 and max count minus 1 by the page buttons.
	/// </summary>
	private int m_nPage;

	// Use this for initialization
	void Start () 
	{
		m_nPage = 0;

		if(m_goUnlock.activeSelf)
		{
			m_goUnlock.SetActive(false);
		}

		m_uiLabelSelect.text = "SELECT";
		m_uiLabelGacha.text = CLanguageManager.GetLanguage("Btn_Gacha");

		m_uiLabelTxtSpeed.text = CLanguageManager.GetLanguage("Speed");
		m_uiLabelTxtDamping.text = CLanguageManager.GetLanguage("Damping");
		m_uiLabelTxtStatSpeed.text = CLanguageManager.GetLanguage("Speed") + " :";
		m_uiLabelTxtStatDamping.text = CLanguageManager.GetLanguage("Damping") + " :";

		m_uiLabelBtnFreeShop.text = CLanguageManager.GetLanguage("FreeBtnLabel");

		m_uiLabelTxtName.text = CLanguageManager.GetLanguage("CharacterInfo000");
		m_uiLabelTxtCharacterInfo.text = CLanguageManager.GetLanguage("CharacterInfo001");
		m_uiLabelTxtMomDistance.text = CLanguageManager.GetLanguage("CharacterInfo002");
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Show(bool bUpdate = false)
	{
		if(!bUpdate)
		{
			// Only a plain Show jumps back to the using character. Show(true) keeps the current
			// page.
			m_nPage = CUserInfo.GetUsingCharacter();
		}

		if(CCharactersInfo.GetCharacterStateInfoLock(m_nPage))
		{
			if(!m_goUnlock.activeSelf)
			{
				m_goUnlock.SetActive(true);
			}
			m_uiLabelUnlockPrice.text = CCharactersInfo.GetCharacterUnlockPrice(m_nPage).ToString();
			m_uiLabelSelect.text = CLanguageManager.GetLanguage("upgrade_experience00");
		}
		else
		{
			if(m_goUnlock.activeSelf)
			{
				m_goUnlock.SetActive(false);
			}
			m_uiLabelSelect.text = "SELECT";
		}

		m_uiLabelName.text = CCharactersInfo.GetCharacterName(m_nPage);
		m_uiLabelCharacter.text = CCharactersInfo.GetCharacterContent(m_nPage);

		int nExp = CCharactersInfo.GetLevelUpStats(m_nPage, (int)CCharactersInfo.LEVELUP_TYPE.SPEED);
		if(nExp > 0)
		{
			// Adds the accumulated bonus only when positive. For example, speed 5 with bonus 2
			// reads "5 (+2)".
			m_uiLabelSpeed.text = CCharactersInfo.GetCharacterSpeed(m_nPage).ToString() + " (+" + nExp.ToString() + ")";
		}
		else
		{
			m_uiLabelSpeed.text = CCharactersInfo.GetCharacterSpeed(m_nPage).ToString();
		}

		nExp = CCharactersInfo.GetLevelUpStats(m_nPage, (int)CCharactersInfo.LEVELUP_TYPE.DAMPING);
		if(nExp > 0)
		{
			m_uiLabelDamping.text = CCharactersInfo.GetCharacterDamping(m_nPage).ToString() + " (+" + nExp.ToString() + ")";
		}
		else
		{
			m_uiLabelDamping.text = CCharactersInfo.GetCharacterDamping(m_nPage).ToString();
		}

		string strKey = "icon_player_" + m_nPage.ToString("0000");
		m_uiSpriteImage.spriteName = strKey;

		strKey = "icon_player_bg_" + m_nPage.ToString("0000");
		m_uiSpriteBGImage.spriteName = strKey;

		int nMomDistanceLv = CUserInfo.GetMomDistanceLv();
		// At or above the max level the price reads "MAX"; otherwise it is the price for the
		// current level.
		if(nMomDistanceLv >= Config.GetMaxMomDistanceLv())
		{
			m_uiLabelMomDistnaceLvPrice.text = "MAX";
		}
		else
		{
			m_uiLabelMomDistnaceLvPrice.text = Config.GetMomDistanceLvPrice(nMomDistanceLv).ToString();
		}

		// Colours the first nMomDistanceLv of the ten bars. A level above 10 would index past the
		// array.
		for(int i = 0; i < nMomDistanceLv; i++)
		{
			m_uiSpriteMomDistanceLv[i].color = WelteLio.Convert.ConvertRGB2Color(38, 158, 189);
		}

		int nRebirthCnt = 0;
		int nLv = 0;

		nRebirthCnt = CCharactersInfo.GetCharacterStateInfoRebirthCnt(m_nPage);
		// Speed and damping prices both come from the level together with this page's rebirth
		// count.
		nLv = CCharactersInfo.GetCharacterStateInfoSpeedLv(m_nPage);
		if(nLv >= Config.GetMaxSpeedLv())
		{
			m_uiLabelSpeedLvPrice.text = "MAX";
		}
		else
		{
			m_uiLabelSpeedLvPrice.text = Config.GetLvPrice(nLv, nRebirthCnt).ToString();
		}
		// Bar i is blue when the level exceeds i and grey otherwise. For example, level 3 lights
		// bars 0 to 2 and greys bars 3 and 4.
		for(int i = 0; i < m_uiSpriteSpeedLv.Length; i++)
		{
			if(nLv > i)
			{
				m_uiSpriteSpeedLv[i].color = WelteLio.Convert.ConvertRGB2Color(38, 158, 189);
			}	
			else
			{
				m_uiSpriteSpeedLv[i].color = WelteLio.Convert.ConvertRGB2Color(98, 98, 98);
			}
		}

		nLv = CCharactersInfo.GetCharacterStateInfoDampingLv(m_nPage);
		if(nLv >= Config.GetMaxDampingLv())
		{
			m_uiLabelDampingLvPrice.text = "MAX";
		}
		else
		{
			m_uiLabelDampingLvPrice.text = Config.GetLvPrice(nLv, nRebirthCnt).ToString();
		}
		for(int i = 0; i < m_uiSpriteDampingLv.Length; i++)
		{
			if(nLv > i)
			{
				m_uiSpriteDampingLv[i].color = WelteLio.Convert.ConvertRGB2Color(38, 158, 189);
			}
			else
			{
				m_uiSpriteDampingLv[i].color = WelteLio.Convert.ConvertRGB2Color(98, 98, 98);
			}
		}

		// Scans option slots from 2 upward, skipping slots 0 and 1. A slot with no count hides the
		// panel, so if every slot is empty the panel ends hidden.
		for(int i = 0; i < Config.GetMaxOptionCnt(); i++)
		{
			if(i <= 1)
			{
				continue;
			}

			int nLeftOption = CCharactersInfo.GetCharacterStateInfoOption(m_nPage, i);
			if(nLeftOption > 0)
			{
				// The first option found shows the panel, writes the label and ends the scan.
				if(!m_goOption.activeSelf)
				{
					m_goOption.SetActive(true);
				}
				string strOption = "option_" + i.ToString("000");
				// Slot 2 shows only its text. Later slots append the count, so slot 3 with 4 left
				// shows the "option_003" text followed by 4.
				if(i == 2)
				{
					m_uiLabelOption.text = CLanguageManager.GetLanguage(strOption);
				}
				else
				{
					m_uiLabelOption.text = CLanguageManager.GetLanguage(strOption) + nLeftOption.ToString();
				}
				break;
			}
			else
			{
				if(m_goOption.activeSelf)
				{
					m_goOption.SetActive(false);
				}
			}
		}
	}

	public void UpdateScreen()
	{

	}

	public void OnClickBackPage()
	{
		// Wraps below zero to the last character; OnClickNextPage wraps past the last back to 0.
		m_nPage--;
		if(m_nPage < 0)
		{
			m_nPage = Config.GetMaxCharacterCnt() - 1;
		}
		Show(true);
	}

	public void OnClickNextPage()
	{
		m_nPage++;
		if(m_nPage >= Config.GetMaxCharacterCnt())
		{
			m_nPage = 0;
		}
		Show(true);
	}

	public void OnClickUnlock()
	{
		int nPrice = CCharactersInfo.GetCharacterUnlockPrice(m_nPage);
		// Unlocks only when UseCoin succeeds, then redraws the page.
		if(!GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CCommonUIManager>().UseCoin(nPrice))
		{
			return;
		}
		CCharactersInfo.SetCharacterStateInfoLock(m_nPage, false);
		Show(true);
	}

	/// <summary>
	/// nType 0 is the player-wide mom distance level from CUserInfo. Types 1 and 2 are this page's
	/// speed and damping levels. Each case returns without charging at max level, and returns
	/// without redrawing if UseCoin fails.
	/// </summary>
	public void OnClickUpgrade(int nType)
	{
		int nPrice = 0;
		int nLv = 0;
		int nRebirthCnt = CCharactersInfo.GetCharacterStateInfoRebirthCnt(m_nPage);
		switch(nType)
		{
		case 0:
			nLv = CUserInfo.GetMomDistanceLv();
			if(nLv >= Config.GetMaxMomDistanceLv())
			{
				return;
			}
			nPrice = Config.GetMomDistanceLvPrice(nLv);
			if(!GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CCommonUIManager>().UseCoin(nPrice))
			{
				return;
			}
			CUserInfo.UpgradeMomDistanceLv();
			break;
		case 1:
			nLv = CCharactersInfo.GetCharacterStateInfoSpeedLv(m_nPage);
			if(nLv >= Config.GetMaxSpeedLv())
			{
				return;
			}
			nPrice = Config.GetLvPrice(nLv, nRebirthCnt);
			if(!GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CCommonUIManager>().UseCoin(nPrice))
			{
				return;
			}
			CCharactersInfo.UpgradeCharacterStateInfoSpeedLv(m_nPage);
			break;
		case 2:
			nLv = CCharactersInfo.GetCharacterStateInfoDampingLv(m_nPage);
			if(nLv >= Config.GetMaxDampingLv())
			{
				return;
			}
			nPrice = Config.GetLvPrice(nLv, nRebirthCnt);
			if(!GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CCommonUIManager>().UseCoin(nPrice))
			{
				return;
			}
			CCharactersInfo.UpgradeCharacterStateInfoDampingLv(m_nPage);
			break;
		}

		Show(true);
	}

	public void OnClickSelect()
	{
		if(CCharactersInfo.GetCharacterStateInfoLock(m_nPage))
		{
			// On a locked page, select calls CAdsManager.WatchVideoAds with 1 instead of choosing
			// the character.
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().WatchVideoAds(1);
		}
		else
		{
			CUserInfo.SetUsingCharacter(m_nPage);
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().HidePopup();
		}
	}

	public void ReceiveExperience()
	{
		// Uses the current page, then hides the popup before changing to the ready scene.
		CUserInfo.SetExperience(m_nPage);
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().HidePopup();
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.READY, 0);
	}
}
