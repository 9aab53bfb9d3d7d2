/*
 * Manages the ready screen. Show recentres it and resets the stage and game play managers.
 * InitTodayCharacter chooses a daily character once per UTC day of the year. ShowTodayCharacter
 * displays that character with the day's bonus points. InitTodayCharacter must run first for the
 * shown character to belong to today.
 */
using UnityEngine;

public class CUIReadyManager : MonoBehaviour 
{
	public GameObject m_goGamePlay;
	public GameObject m_goTodayCharacter;
	public UISprite m_spriteTodayCharacterBG;
	public UISprite m_spriteTodayCharacter;
	public UILabel m_uiLabelTodayCharacterName;
	public UILabel m_uiLabelBonus;
	public UILabel m_uiLabelTodayTitle;

	// Use this for initialization
	void Start () 
	{
		m_uiLabelTodayTitle.text = CLanguageManager.GetLanguage("TodayTitle");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Show()
	{
		transform.localPosition = new Vector3(0f, 0f, 0f);
		GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CStageManager>().InitStage();
		m_goGamePlay.GetComponent<CGamePlayManager>().Init();
	}

	public void InitTodayCharacter()
	{
		int nDayOfYear = System.DateTime.UtcNow.DayOfYear;
		int nDayCharacter = 0;
		// SetDayPoint runs on every call, whether or not the day changed.
		int nDayPoint = CUserInfo.SetDayPoint();
		
		// Only the day-of-year number is compared. The same day in a later year therefore keeps
		// the stored character; for example, a stored 45 matches day 45 a year on.
		if(nDayOfYear == CSystemConfig.GetDayOfYear())
		{
			nDayCharacter = CUserInfo.GetDayCharacter();
		}
		else
		{
			CSystemConfig.SetDayOfYear(nDayOfYear);
			// A new day draws from 0 to max count minus 1 and stores both the day and the
			// character.
			nDayCharacter = Random.Range(0, Config.GetMaxCharacterCnt());
			CUserInfo.SetDayCharacter(nDayCharacter);
		}
	}

	public void ShowTodayCharacter()
	{
		if(!m_goTodayCharacter.activeSelf)
		{
			m_goTodayCharacter.SetActive(true);
		}
		int nCharacter = CUserInfo.GetDayCharacter();
		int nPoint = CUserInfo.GetDayPoint();
		string strKey = "icon_player_" + nCharacter.ToString("0000");
		m_spriteTodayCharacter.spriteName = strKey;
		strKey = "icon_player_bg_" + nCharacter.ToString("0000");
		m_spriteTodayCharacterBG.spriteName = strKey;

		// The TodayBonus text is a format string whose {0} receives the day's points.
		string strBonus = string.Format(CLanguageManager.GetLanguage("TodayBonus"), nPoint);
		m_uiLabelBonus.text = strBonus;
		string strCharacter = "charactername_" + nCharacter.ToString("0000");
		m_uiLabelTodayCharacterName.text = CLanguageManager.GetLanguage(strCharacter);
	}

	public void HideTodayCharacter()
	{
		if(m_goTodayCharacter.activeSelf)
		{
			m_goTodayCharacter.SetActive(false);
		}
	}
}
