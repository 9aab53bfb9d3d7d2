/*
 * Shows a level-up popup for one character: current speed and damping with bonuses so far, icon,
 * and three bonus choices. Show rolls the rarity of each choice anew every time it runs.
 * OnClickLevelUp applies the chosen bonus through CCharactersInfo, paying coins for the UNLOCK
 * slot, and then hides the popup. Hiding plays exitAnimationName and deactivates the object when
 * it finishes. m_nIndex and m_nType carry the character and the rolled rarities from Show to the
 * click.
 */
using UnityEngine;

public class CUIPopupLevelUp : MonoBehaviour 
{
	public UILabel	m_uiLabelTitle;
	public UILabel	m_uiLabelExplain;
	public UILabel[] m_uiLabelBonus = new UILabel[3];
	public UILabel  m_uiLabelStat01;
	public UILabel  m_uiLabelStat02;

	public GameObject[] m_goLucky = new GameObject[3];
	public UILabel[] m_uiLabelLucky = new UILabel[3];
	public UISprite m_uiSpriteCharacter;
	public UISprite m_uiSpriteCharacterBG;

	public string exitAnimationName;

	/// <summary>
	/// Rarity rolled per bonus slot, indexed like m_uiLabelBonus and the CUICommon.Item values.
	/// </summary>
	private int[] m_nType = new int[3];
	private int m_nIndex;

	void Start () 
	{
	}

	void Update () 
	{
	}

	public void Show(int nIndex)
	{
		m_uiLabelTitle.text = CLanguageManager.GetLanguage("GachaLevelUpTitle");
		m_uiLabelExplain.text = CLanguageManager.GetLanguage("GachaLevelUpExplain");

		m_nIndex = nIndex;
		// Appends the accumulated speed bonus only when it is positive. For example, speed 5 with
		// bonus 2 shows "Speed : 5 ( +2 )".
		string strValue = CLanguageManager.GetLanguage("Speed") + " : " + CCharactersInfo.GetCharacterSpeed(nIndex).ToString();
		int nValue = CCharactersInfo.GetLevelUpStats(nIndex, (int)CCharactersInfo.LEVELUP_TYPE.SPEED);
		if(nValue > 0)
		{
			strValue = strValue + " ( +" + nValue.ToString() + " )";
		}
		m_uiLabelStat01.text = strValue;

		strValue = CLanguageManager.GetLanguage("Damping") + " : " + CCharactersInfo.GetCharacterDamping(nIndex).ToString();
		nValue = CCharactersInfo.GetLevelUpStats(nIndex, (int)CCharactersInfo.LEVELUP_TYPE.DAMPING);
		if(nValue > 0)
		{
			strValue = strValue + " ( +" + nValue.ToString() + " )";
		}
		m_uiLabelStat02.text = strValue;

		strValue = "icon_player_" + nIndex.ToString("0000");
		m_uiSpriteCharacter.spriteName = strValue;

		strValue = "icon_player_bg_" + nIndex.ToString("0000");
		m_uiSpriteCharacterBG.spriteName = strValue;

		int nRatio = 0;
		m_nType.Initialize();
		for(int i = 0; i < m_uiLabelBonus.Length; i++)
		{
			// Range 0 to 99: values below 3 give SUPER_RARE (3%), 3 to 17 give RARE (15%), and the
			// rest give NORMAL (82%). NORMAL hides that slot's lucky marker.
			nRatio = Random.Range(0, 100);
			if(nRatio < 3)
			{
				m_nType[i] = (int)CCharactersInfo.LEVELUP_TYPE.SUPER_RARE;
				if(!m_goLucky[i].activeSelf)
				{
					m_goLucky[i].SetActive(true);
				}
				m_uiLabelLucky[i].text = CLanguageManager.GetLanguage("GachaLevelUpLucky01");
			}
			else if(nRatio < 18)
			{
				m_nType[i] = (int)CCharactersInfo.LEVELUP_TYPE.RARE;
				if(!m_goLucky[i].activeSelf)
				{
					m_goLucky[i].SetActive(true);
				}
				m_uiLabelLucky[i].text = CLanguageManager.GetLanguage("GachaLevelUpLucky00");
			}
			else
			{
				m_nType[i] = (int)CCharactersInfo.LEVELUP_TYPE.NORMAL;
				if(m_goLucky[i].activeSelf)
				{
					m_goLucky[i].SetActive(false);
				}
			}

			// A slot's text depends on its index matching a CUICommon.Item value. The UNLOCK slot
			// shows its value as returned coins.
			switch(i)
			{
			case (int)CUICommon.Item.SPEED:
				strValue = CLanguageManager.GetLanguage("Speed") + " +" + CCharactersInfo.GetLevelUpValue(i, m_nType[i]).ToString();
				break;
			case (int)CUICommon.Item.DAMPING:
				strValue = CLanguageManager.GetLanguage("Damping") + " +" + CCharactersInfo.GetLevelUpValue(i, m_nType[i]).ToString();
				break;
			case (int)CUICommon.Item.UNLOCK:
				strValue = CCharactersInfo.GetLevelUpValue(i, m_nType[i]).ToString() + CLanguageManager.GetLanguage("GachaLevelUpReturnCoin");
				break;
			}
			m_uiLabelBonus[i].text = strValue;
		}
	}

	public void OnClickLevelUp(int nBtnIndex)
	{
		// nBtnIndex indexes m_nType, so it must be 0 to 2. The value comes from the same rarity
		// that Show displayed.
		int nValue = CCharactersInfo.GetLevelUpValue(nBtnIndex, m_nType[nBtnIndex]);
		switch(nBtnIndex)
		{
		case (int)CUICommon.Item.SPEED:
			break;
		case (int)CUICommon.Item.DAMPING:
			break;
		case (int)CUICommon.Item.UNLOCK:
			// Only UNLOCK pays out coins, through the GamePlay-tagged CGamePlayManager. Speed and
			// damping are only recorded below.
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().AddCoin(nValue);
			break;
		}
		CCharactersInfo.AddCharacterLevelUpCnt(m_nIndex);
		CCharactersInfo.AddLevelUpStats(m_nIndex, nBtnIndex, nValue);
		Hide();
	}

	private void OnExit(GameObject obj)
	{
		// Reuses the attached AnimationEntity or adds one. The finish callback deactivates the
		// popup once the exit animation ends.
		AnimationEntity animationEntity = GetComponent<AnimationEntity>();
		if (animationEntity == null)
		{
			animationEntity = gameObject.AddComponent<AnimationEntity>();
		}
		
		AnimationEntity.OnAnimationFinishDelegate fp = delegate(AnimationEntity animationEntityDelegate)
		{
			gameObject.SetActive(false);
		};
		animationEntity.Play(exitAnimationName, fp, true);
	}

	public void Hide()
	{
		OnExit(null);
	}
}
