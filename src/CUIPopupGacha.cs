/*
 * Plays a gacha draw that costs 100 coins. OnClickGacha resets the popup, charges the coins and
 * starts AniGetGacha. That coroutine picks a random character and unlocks it or calls
 * AddGetCharacterCnt for it. It then shakes the gift box, lifts it away while the second box
 * sprite fades, and reveals the character. A new character gets the "new" marker, and a repeat
 * opens the level-up popup. m_nCharacterIdx carries the drawn character to OnClickPlay, which
 * makes it the using character and changes to the ready scene.
 */
using UnityEngine;
using System.Collections;

public class CUIPopupGacha : MonoBehaviour 
{
	public GameObject m_goSpeechBubble;

	public UISprite m_uiSpriteCharacter;
	public UILabel m_uiLabelName;
	public UISprite[] m_uiSpriteGiftBox = new UISprite[2];
	public GameObject m_goBtnGacha;
	public GameObject m_goBtnPlay;
	public GameObject m_goTxtNew;

	private int m_nCharacterIdx;

	/// <summary>
	/// bOnlyUpdate true leaves the gacha button's state unchanged so OnClickGacha can hide it next.
	/// False also makes the button visible.
	/// </summary>
	public void Show(bool bOnlyUpdate = false)
	{
		if(m_goBtnPlay.activeSelf)
		{
			m_goBtnPlay.SetActive(false);
		}
		if(m_goSpeechBubble.activeSelf)
		{
			m_goSpeechBubble.SetActive(false);
		}
		if(m_goTxtNew.activeSelf)
		{
			m_goTxtNew.SetActive(false);
		}
		if(!bOnlyUpdate)
		{
			if(!m_goBtnGacha.activeSelf)
			{
				m_goBtnGacha.SetActive(true);
			}
		}
		// Resets the reveal state: character invisible, box back at (0, 60), second box sprite
		// opaque, name cleared.
		m_uiSpriteCharacter.alpha = 0f;
		m_uiSpriteGiftBox[0].transform.localPosition = new Vector3(0f, 60f, 0f);
		m_uiSpriteGiftBox[1].alpha = 1f;
		m_uiSpriteCharacter.alpha = 0.0f;
		m_uiLabelName.text = string.Empty;
	}

	public void OnClickPlay()
	{
		CUserInfo.SetUsingCharacter(m_nCharacterIdx);
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.READY, 0);
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().HidePopup();
	}

	public void OnClickGacha()
	{
		Show(true);
		// If UseCoin fails, the popup stays reset and nothing is drawn.
		if(!GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CCommonUIManager>().UseCoin(100))
		{
			return;
		}
		m_goBtnGacha.SetActive(false);
		StartCoroutine("AniGetGacha");
	}

	private IEnumerator AniGetGacha()
	{
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PauseBGM();
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayGachaReady();

		// Integer Random.Range excludes its upper bound, so the draw runs from 1 to max count
		// minus 1. For example, a max of 10 draws 1 through 9, and index 0 never comes up.
		int nGacha = Random.Range(1, Config.GetMaxCharacterCnt());
		bool bNew = false;
		// A locked character is unlocked with a count of 1 and flagged new. An unlocked one goes
		// through AddGetCharacterCnt instead.
		if(CCharactersInfo.GetCharacterStateInfoLock(nGacha))
		{
			CCharactersInfo.SetCharacterStateInfoLock(nGacha, false);
			CCharactersInfo.SetGetCharacterCnt(nGacha, 1);
			bNew = true;
		}
		else
		{
			CCharactersInfo.AddGetCharacterCnt(nGacha);
		}
		m_nCharacterIdx = nGacha;
		// Keys pad the index to four digits, so character 7 reads "boost_speech_0007".
		string strKey = "boost_speech_" + nGacha.ToString("0000");
		m_goSpeechBubble.GetComponentInChildren<UILabel>(true).text = CLanguageManager.GetLanguage(strKey);

		strKey = "icon_player_" + nGacha.ToString("0000");
		m_uiSpriteCharacter.spriteName = strKey;

		float fTotalDelta = 0.0f;
		float fDelta = 0.0f;
		int nDirection = 0;
		// Shakes the box sideways at 150 units per second and reverses once x reaches ±5. It runs
		// for one second of summed frame time. The check comes before the move, so each swing
		// overshoots slightly.
		while(true)
		{
			fDelta = Time.deltaTime;
			fTotalDelta += fDelta;
			Vector3 vecPos = m_uiSpriteGiftBox[0].transform.localPosition;
			if(nDirection == 0)
			{
				if(vecPos.x <= -5f)
				{
					nDirection = 1;
				}
				vecPos.x -= (fDelta * 150f);
			}
			else
			{
				if(vecPos.x >= 5f)
				{
					nDirection = 0;
				}
				vecPos.x += (fDelta * 150f);
			}
			m_uiSpriteGiftBox[0].transform.localPosition = vecPos;
			if(fTotalDelta >= 1.0f)
			{
				break;
			}
			yield return new WaitForEndOfFrame();
		}
		m_uiSpriteGiftBox[0].transform.localPosition = new Vector3(0f, 60f, 0f);

		m_uiSpriteCharacter.alpha = 1f;

		yield return new WaitForSeconds(0.5f);

		fTotalDelta = 0.0f;
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayGacha(bNew);
		// The box rises at 1600 units per second for 1.5 s. After 0.5 s the second box sprite
		// loses 2 alpha per second, so it fades out by about 1.0 s.
		while(true)
		{
			fDelta = Time.deltaTime;
			fTotalDelta += fDelta;
			Vector3 vecPos = m_uiSpriteGiftBox[0].transform.localPosition;
			vecPos.y += (fDelta * 1600f);
			m_uiSpriteGiftBox[0].transform.localPosition = vecPos;

			if(fTotalDelta >= 0.5f)
			{
				m_uiSpriteGiftBox[1].alpha -= (fDelta * 2f);
			}

			if(fTotalDelta >= 1.5f)
			{
				break;
			}
			yield return new WaitForEndOfFrame();
		}

		strKey = "charactername_" + m_nCharacterIdx.ToString("0000");
		m_uiLabelName.text = CLanguageManager.GetLanguage(strKey);
		
		m_goSpeechBubble.SetActive(true);
		// The gacha button returns only if at least 100 coins remain for another draw.
		if(CSystemConfig.GetCoin() < 100)
		{
			if(m_goBtnGacha.activeSelf)
			{
				m_goBtnGacha.SetActive(false);
			}
		}
		else
		{
			if(!m_goBtnGacha.activeSelf)
			{
				m_goBtnGacha.SetActive(true);
			}
		}
		if(!m_goBtnPlay.activeSelf)
		{
			m_goBtnPlay.SetActive(true);
		}
		if(bNew)
		{
			m_goTxtNew.SetActive(true);
		}
		else
		{
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowLevelUp(m_nCharacterIdx);
		}
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayBGM();
	}
}
