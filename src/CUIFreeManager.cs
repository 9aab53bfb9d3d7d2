/*
 * Drives the free-coin panel, which offers a sharing reward and a rewarded-ad countdown. Show and
 * FinishAds start UpdateAdsTime, which polls the CSystemConfig cooldown each second until it
 * reaches zero and then reveals the ad button. ShareFB advances the stored free index and starts
 * DoShareFB, which grants the coins and animates the balance label.
 */
using UnityEngine;
using System.Collections;

public class CUIFreeManager : MonoBehaviour {
	
	public UILabel m_uiLabelFree01;		//! FaceBook 잠금해제 Label
	public GameObject m_goWaitAds;		//! 광고 기다림
	public GameObject m_goBtnAds;		//! 광고 버튼
	public UILabel m_uiLabelMin;		//! 광고 시간(분)
	public UILabel m_uiLabelSec;		//! 광고 시간(초)
	public UILabel m_uiLabelFBCoin;		//! Facebook코인
	public GameObject m_goGameSetting;		//! 게임세팅
	public GameObject m_goGameEngine;		//! GameEngine
	public UILabel m_uiCoin;				//! 코인 출력용

	//! Use this for initialization
	void Start ()
	{
	}
	
	//! Update is called once per frame
	void Update ()
	{
	}
	
	public void Show()
	{
		m_uiLabelFBCoin.text = m_goGameSetting.GetComponent<CGameSetting>().GetFBCoin().ToString();
		//////////////////////////////////////////////////////////////////
		string strFreeKey = "FreeShop01_" + CSystemConfig.GetFreeIndex().ToString("00");
		m_uiLabelFree01.text = CLanguageManager.GetLanguage(strFreeKey);
		
		StartCoroutine("UpdateAdsTime");
	}
	
	public void ShareFB()
	{
		
		// Indexes 0 to 2 open a page. Index 3 returns with no index change or reward. Any other
		// index matches no case and goes straight on to advance and reward.
		switch(CSystemConfig.GetFreeIndex())
		{
		case 0: Application.OpenURL("https://www.facebook.com/000000000000001/");	break;
		case 1: Application.OpenURL("https://www.facebook.com/000000000000002/");	break;
		case 2: Application.OpenURL("https://twitter.com/example_studio");	break;
		case 3:	return;		// 더이상 메시지 처리를 하지 않음
		}
		
		int nIndex = CSystemConfig.GetFreeIndex() + 1;
		CSystemConfig.SetFreeIndex(nIndex);
		string strFree = "FreeShop01_" + nIndex.ToString("00");
		m_uiLabelFree01.text = CLanguageManager.GetLanguage(strFree);
		
		StartCoroutine("DoShareFB");
	}
	
	public void FinishAds()
	{
		// Restarts the 300-second cooldown before paying, so the countdown begins again at once.
		CSystemConfig.SetRemainAdsTime();
		int nCoin = m_goGameSetting.GetComponent<CGameSetting>().GetAdsCoin();
		m_goGameEngine.GetComponent<CCommonUIManager>().AddCoin(nCoin);
		StartCoroutine("UpdateAdsTime");
	}
	
	IEnumerator DoShareFB()
	{
		yield return new WaitForSeconds(1.0f);
		
		int nCoin = m_goGameSetting.GetComponent<CGameSetting>().GetFBCoin();
		int nOldCoin = CSystemConfig.GetCoin();
		// The full reward is stored before the animation, so the saved balance does not depend on
		// the counting loop finishing.
		int nNowCoin = CSystemConfig.AddCoin(nCoin);
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayManyCoins();
		
		float fTotalDeltaTime = 0.0f;
		int nDisplayCoin = nOldCoin;
		while(true)
		{
			fTotalDeltaTime += Time.deltaTime;
			if(fTotalDeltaTime > 2.0f)
			{
				break;
			}
			
			// Counts up linearly over two seconds: with 100 coins, at 0.5 seconds the label shows
			// the old balance plus 25.
			nDisplayCoin = nOldCoin + (int)(nCoin * (0.0f + fTotalDeltaTime/2.0f));
			m_uiCoin.text = nDisplayCoin.ToString();
			yield return new WaitForEndOfFrame(); 
		}
		m_uiCoin.text = nNowCoin.ToString();
	}
	
	IEnumerator UpdateAdsTime()
	{
		int nRemainTime = 0;
		while(true)
		{
			nRemainTime = CSystemConfig.GetRemainAdsTime();
			if(nRemainTime <= 0)
			{
				// Parks the wait panel far off screen rather than deactivating it; while time
				// remains, each pass puts it back at the origin.
				m_goWaitAds.transform.localPosition = new Vector3(9999.0f, 9999.0f, 0.0f);
				m_goBtnAds.SetActive(true);
				break;
			}
			
			if(true == m_goBtnAds.activeSelf)
			{
				m_goBtnAds.SetActive(false);
			}
			
			m_goWaitAds.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			// With 125 seconds left this shows 2 and 05.
			int nMin = (int)(nRemainTime/60.0f);
			int nSec = nRemainTime%60;
			
			m_uiLabelMin.text = nMin.ToString();
			m_uiLabelSec.text = nSec.ToString("00");
			
			yield return new WaitForSeconds(1.0f);
		}
	}
}
