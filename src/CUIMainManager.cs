/*
 * Drives the main screen. At start it picks the title sprite from the game language. It opens the
 * cartoon panel, shows an event notice, and shows or hides a bubble tip. The tip appears only
 * while the stored "MainTipBubble" value is below Config.GetVerInt(). DisableBubbleTip stores that
 * number, so the tip stays away until the value returned by GetVerInt rises.
 */
using UnityEngine;

public class CUIMainManager : MonoBehaviour 
{
	public GameObject m_goCartoon;
	public UISprite m_uiSpriteTitle;
	public GameObject m_goBubbleTip;
	
	void Start ()
	{
		// eGameLanguage.KOR gets the plain title sprite; every other language gets the "_en"
		// sprite.
		if(CLanguageManager.GetGameLanguage () == (int)eGameLanguage.KOR)
		{
			m_uiSpriteTitle.spriteName = "bg_main_title";
		}
		else
		{
			m_uiSpriteTitle.spriteName = "bg_main_title_en";
		}
	}

	public void Init()
	{
		HideBubbleTip();
	}

	public void ShowCartoon()
	{
		if (!m_goCartoon.activeSelf)
		{
			m_goCartoon.SetActive(true);
		}
		m_goCartoon.GetComponent<CUICartoonManager>().Show(false);
	}

	public void ShowEventPopup()
	{
		Debug.Log("ShowEventPopup");
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice(CLanguageManager.GetLanguage("Event00001"), 0);
	}

	public void ShowBubbleTip(int nIndex = 0)
	{
		string strKey = "MainTipBubble";
		int nTip = SecurityPlayerPrefs.GetInt(strKey, 0);
		if(nTip >= Config.GetVerInt())
		{
			return;
		}
		if(!m_goBubbleTip.activeSelf)
		{
			m_goBubbleTip.SetActive(true);
		}
		switch(nIndex)
		{
		// Only index 0 sets a position; any other index activates the tip where it already sits.
		case 0:
			{
				m_goBubbleTip.transform.localPosition = new Vector3(280.0f, -240.0f, 0.0f);
			}
			break;
		}
	}

	public void HideBubbleTip()
	{
		if(m_goBubbleTip.activeSelf)
		{
			m_goBubbleTip.SetActive(false);
		}
	}

	public void DisableBubbleTip()
	{
		string strKey = "MainTipBubble";
		SecurityPlayerPrefs.SetInt(strKey, Config.GetVerInt());
		HideBubbleTip();
	}
}
