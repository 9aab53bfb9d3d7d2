/*
 * Runs a notice popup in two modes chosen by the type given to Show. The two ad-bonus types show a
 * coin amount and one to three random bonus blocks. Every other type shows a message with a cancel
 * button. OnClickOk acts on the stored type and then closes through the exit button's path, which
 * plays the exit animation and deactivates this object when it ends.
 */
using UnityEngine;

public class CUIPopupNoticeManager : MonoBehaviour {
	
	public Transform exitButton;			// The exit button
	public string exitAnimationName;		// The name of the animation to play when the plane is destroyed
	
	public GameObject m_goNoticeBG;		// 팝업 메시지 배경
	public GameObject m_goBtnCancel;		// 취소
	
	public GameObject m_goAdsBonus;			// 광고보너스
	public UILabel m_uiLabelCoins;			// 광고보너스 코인
	public UILabel m_uiLabelMsg;				// 광고보너스 메시지
	public UILabel m_uiLabelBonusTitle;		// 보너스타이틀
	int m_nType;
	
	public UISprite[] m_uiSpriteBlock = new UISprite[3];

	//! Use this for initialization
	void Start ()
	{
		m_uiLabelBonusTitle.text = CLanguageManager.GetLanguage("AdsBonusTitle");
		m_goNoticeBG.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		m_goNoticeBG.SetActive(false);
		
		UIButton button = exitButton.GetComponent<UIButton>();
		UIEventListener listener = exitButton.GetComponent<UIEventListener>();
		// Adds a listener when the exit button has none, so the click still reaches OnExit.
		if( null == listener )
		{
			listener = exitButton.gameObject.AddComponent<UIEventListener>();
		}
		listener.onClick = OnExit;
	}
	
	//! Update is called once per frame
	void Update ()
	{
	}
	
	private void OnExit(GameObject obj)
	{
		m_goNoticeBG.SetActive(false);
		
		AnimationEntity entity = GetComponent<AnimationEntity>();
		if(null == entity)
		{
			entity = gameObject.AddComponent<AnimationEntity>();
		}
		// Deactivation waits for the animation's finish callback, so the object stays active while
		// the exit animation plays.
		AnimationEntity.OnAnimationFinishDelegate listener = (AnimationEntity animationEntity) => { gameObject.SetActive(false);};
		entity.Play(exitAnimationName, listener, true);
	}
	
	public void Show(string strMsg, int nType)
	{
		m_nType = nType;
		Debug.Log("Show Notice : " + strMsg);
		if( (nType == (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_10COINS) ||
			(nType == (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_5COINS)	)
		{
			m_uiLabelMsg.text = string.Empty;
			if(m_goBtnCancel.activeSelf)
			{
				m_goBtnCancel.SetActive(false);
			}
			
			if(m_goAdsBonus.activeSelf == false)
			{
				m_goAdsBonus.SetActive(true);
			}
			
			// Clears all three sprites first, so slots lit by an earlier showing don't stay
			// visible.
			for(int i = 0; i < m_uiSpriteBlock.Length; ++i)
			{
				m_uiSpriteBlock[i].alpha = 0.0f;
			}
			
			if(m_nType == (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_10COINS)
			{
				m_uiLabelCoins.text = Config.GetAdsPrice(true).ToString();
			}
			else
			{
				m_uiLabelCoins.text = Config.GetAdsPrice(false).ToString();
			}
			
			// 70%:33, 20%:66, 10%:100%
			int nCurPercent = UnityEngine.Random.Range(0, 100);
			// Integer Random.Range excludes 100, so 0 to 69 gives one block, 70 to 89 two and 90
			// to 99 three.
			int nBlockCnt = 0;
			// 70%
			if(nCurPercent < 70)
			{
				nBlockCnt = 1;
			}
			// 20%
			else if(nCurPercent < 90)
			{
				nBlockCnt = 2;
			}
			// 10%
			else
			{
				nBlockCnt = 3;
			}
			
			// Blocks are credited here, when the popup is shown, not when OK is pressed.
			InitBonusBlock(nBlockCnt);
		}
		else
		{
			if(false == m_goBtnCancel.activeSelf)
			{
				m_goBtnCancel.SetActive(true);
			}
			
			if(m_goAdsBonus.activeSelf)
			{
				m_goAdsBonus.SetActive(false);
			}
			
			m_uiLabelMsg.text = strMsg;
		}
	}
	
	private void InitBonusBlock(int nCnt)
	{
		// One block uses the middle slot and two use the outer slots. Counts other than 1 to 3
		// light none.
		if(nCnt == 1)
		{
			DisplayBonusBlock(1);
		}
		else if(nCnt == 2)
		{
			DisplayBonusBlock(0);
			DisplayBonusBlock(2);
		}
		else if(nCnt == 3)
		{
			DisplayBonusBlock(0);
			DisplayBonusBlock(1);
			DisplayBonusBlock(2);
		}
	}
	
	private void DisplayBonusBlock(int nIndex)
	{
		m_uiSpriteBlock[nIndex].alpha = 1.0f;
		
		// Picks a type from 0 to 7. Type 5, for example, shows icon_food005 and adds one block of
		// type 5.
		int nBlockType = UnityEngine.Random.Range(0, 8);
		m_uiSpriteBlock[nIndex].spriteName = "icon_food" + nBlockType.ToString("000");
		CBlockBonusInfo.AddBlockCnt(nBlockType);
	}
	
	public void Hide()
	{
		// OnExit ignores its argument, so null is passed.
		OnExit(null);
	}
	
	public void OnClickOk()
	{
		// Link types open a URL looked up through CLanguageManager. Ad types pay coins through the
		// game-over screen found by tag. Any other type only closes.
		switch(m_nType)
		{
		case (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_TWITTER:
			Application.OpenURL(CLanguageManager.GetLanguage("twitterurl"));
			break;
		case (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_FACEBOOK:
			Application.OpenURL(CLanguageManager.GetLanguage("facebookurl"));
			break;
		case (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_10COINS:
		{
			CUIGameOverManager ui = GameObject.FindGameObjectWithTag("UIGameOver").GetComponent<CUIGameOverManager>();
			ui.AddCoin(Config.GetAdsPrice(true));
			break;
		}
		case (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_ADS_5COINS:
		{
			CUIGameOverManager ui = GameObject.FindGameObjectWithTag("UIGameOver").GetComponent<CUIGameOverManager>();
			ui.AddCoin(Config.GetAdsPrice(false));
			break;
		}
		}
		
		Hide();
	}
}
