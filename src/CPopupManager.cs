/*
 * Opens and closes the game's modal popups by toggling their GameObjects and calling each popup's
 * own Show method. Init places every popup at the origin and deactivates it, so it has to run
 * before any Show call. Most popups share m_goPopupBG as a dimming backdrop. The notice uses its
 * own backdrop, and HidePopup and GetActive leave it alone. GetActive reports which popup is open,
 * so CSystemBtnManager can decide what the Escape key closes.
 */
using UnityEngine;

public class CPopupManager : MonoBehaviour {

	// 팝업 가림 배경
	public UISprite			m_uiSpritePopupBG;

	// 사운드 이미지
	public UISprite			m_uiSpriteSoundBtn;

	// 공지 배경
	public UISprite			m_uiSpritePopupNoticeBG;

	// 팝업 배경
	public GameObject 		m_goPopupBG;

	// 옵션
	public GameObject 		m_goPopupOption; 

	// 상점
	public GameObject 		m_goPopupShop;

	// 업그레이드
	public GameObject 		m_goPopupUpgrade;

	// 무료 코인
	public GameObject 		m_goPopupFree;

	// 공지
	public GameObject 		m_goPopupNotice;

	// 공지 배경
	public GameObject 		m_goPopupNoticeBG;

	// 가차
	public GameObject 		m_goPopupGacha;

	// 레벨업
	public GameObject 		m_goPopupLevelUp;

	// 블럭 가차
	public GameObject 		m_goPopupBlock;

	// 업적 리스트
	public GameObject 		m_goPopupAchievements;



	// 초당
	void Update() {
		
	}
	
	// 팝업 초기 배치 설정 
	public void Init() {
		// Dim levels for the shared backdrop and the lighter notice backdrop.
		m_uiSpritePopupBG.alpha = 0.9f;
		m_uiSpritePopupNoticeBG.alpha = 0.7f;
		
		m_goPopupBG.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupBG.SetActive(false);	
		
		m_goPopupOption.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupOption.SetActive(false);
		
		m_goPopupShop.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupShop.SetActive(false);

		m_goPopupUpgrade.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupUpgrade.SetActive(false);

		m_goPopupFree.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupFree.SetActive(false);

		m_goPopupNotice.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupNotice.SetActive(false);

		m_goPopupNoticeBG.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupNoticeBG.SetActive(false);

		m_goPopupGacha.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupGacha.SetActive(false);

		m_goPopupLevelUp.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		m_goPopupLevelUp.SetActive(false);
		
		m_goPopupBlock.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f); 
		m_goPopupBlock.SetActive(false);

		m_goPopupAchievements.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f); 
		m_goPopupAchievements.SetActive(false);
	}
	
	
	/// <summary>
	/// Option, shop and upgrade open on top of whatever is already showing, while free, block,
	/// achievements and gacha call HidePopup first.
	/// </summary>
	public void ShowOption() {
		m_goPopupBG.SetActive(true);
		m_goPopupOption.SetActive(true); 

		// The sound button's sprite is synced to the stored setting each time the options open.
		if (CSystemConfig.IsSound ()) { 
			m_uiSpriteSoundBtn.spriteName = "soundOn";
		} else {
			m_uiSpriteSoundBtn.spriteName = "soundOff";
		}

		// 옵션 업데이트
		m_goPopupOption.GetComponent<CUIOptionManager>().Show();
	}

	public void ShowShop() {
		m_goPopupBG.SetActive(true);
		m_goPopupShop.SetActive(true);
		
		// 상점 업데이트
		m_goPopupShop.GetComponent<CUIShopManager>().Show();
	}
	
	public void ShowUpgrade() {
		// Opening the upgrade popup moves the game-over tip forward only from step 1; other steps
		// are left as they are.
		if (CUserInfo.GetGameOverTipStep () == 1) {
			CUserInfo.AddGameOverTipStep ();
		}
		m_goPopupBG.SetActive(true);
		m_goPopupUpgrade.SetActive(true);
		
		// 업그레이드 업데이트
		m_goPopupUpgrade.GetComponent<CUIUpgradeManager>().Show(false);
		
	}

	public void ShowFree() {
		HidePopup ();
		m_goPopupBG.SetActive(true);
		m_goPopupFree.SetActive(true);
		
		// 광고 코인 업데이트
		m_goPopupFree.GetComponent<CUIFreeManager>().Show();
	}

	public void ShowBlock() {
		HidePopup ();

		m_goPopupBG.SetActive(true);
		m_goPopupBlock.SetActive(true);
		
		// 블럭 가차 업데이트
		m_goPopupBlock.GetComponent<CUIBlockManager>().Show(0);
	}

	public void ShowAchievements() { 
		HidePopup ();

		m_goPopupBG.SetActive(true);
		m_goPopupAchievements.SetActive(true);

		m_goPopupAchievements.GetComponent<CUIAchievementsManager>().ShowAchievements(0);
	} 


	/// <summary>
	/// The notice has its own backdrop and does not touch m_goPopupBG, so it can sit over another
	/// popup; nType is passed through unchanged, e.g. a POPUPNOTICE_TYPE value.
	/// </summary>
	public void ShowNotice(string strMsg, int nType = 0) {
		m_goPopupNoticeBG.SetActive (true);
		m_goPopupNotice.SetActive (true);
		
		// 공지 업데이트
		m_goPopupNotice.GetComponent<CUIPopupNoticeManager> ().Show (strMsg, nType);
	} 
	public void OnClickNotice() {
		m_goPopupNotice.GetComponent<CUIPopupNoticeManager> ().OnClickOk ();
	}


	// gacha
	public void ShowGacha() {
		HidePopup ();

		if(!m_goPopupBG.activeSelf) {
			m_goPopupBG.SetActive(true);
		}
		if(!m_goPopupGacha.activeSelf) {
			m_goPopupGacha.SetActive(true);
		}
		
		// 가차 업데이트
		m_goPopupGacha.GetComponent<CUIPopupGacha>().Show(false);
	}

	/// <summary>
	/// The level-up popup neither hides other popups nor turns on the shared backdrop.
	/// </summary>
	public void ShowLevelUp(int nIndex) {
		if(!m_goPopupLevelUp.activeSelf) {
			m_goPopupLevelUp.SetActive(true);
		}
		
		// 레벨 업 업데이트
		m_goPopupLevelUp.GetComponent<CUIPopupLevelUp>().Show(nIndex);
	}

	
	public void HidePopup() { 
		// The backdrop is turned off unconditionally, while the notice and its backdrop stay as
		// they are.
		m_goPopupBG.SetActive (false);
		if(m_goPopupOption.activeSelf) {
			m_goPopupOption.SetActive(false); 
		}
		if(m_goPopupShop.activeSelf) {
			m_goPopupShop.SetActive(false);
		}
		if(m_goPopupUpgrade.activeSelf) {
			m_goPopupUpgrade.SetActive(false);
		}
		if(m_goPopupFree.activeSelf) {
			m_goPopupFree.SetActive(false);
		}
		if(m_goPopupGacha.activeSelf) {
			m_goPopupGacha.SetActive(false);
		}
		if(m_goPopupLevelUp.activeSelf) {
			m_goPopupLevelUp.SetActive(false);
		}
		if(m_goPopupBlock.activeSelf) {
			m_goPopupBlock.SetActive(false);
		}
		if(m_goPopupAchievements.activeSelf) {
			m_goPopupAchievements.SetActive(false);
		}
	}
	
	// 팝업이 있는지 체크합니다.
	// 100번대의 숫자는 레벨업 팝업 입니다
	public int GetActive() { 
		// Level-up is checked first, so while it is open the result is 100 even if another popup
		// also shows. The other popups report 1 to 7 in this order, and 0 means none is open.
		if (m_goPopupLevelUp.activeSelf){
			return 100;
		}
		if(m_goPopupOption.activeSelf) { 
			return 1;
		}
		else if(m_goPopupShop.activeSelf) {
			return 2;
		}
		else if(m_goPopupUpgrade.activeSelf) {
			return 3;
		}
		else if(m_goPopupFree.activeSelf) {
			return 4;
		}
		else if(m_goPopupGacha.activeSelf) {
			return 5;
		} 
		else if(m_goPopupBlock.activeSelf) {
			return 6;
		} 		
		else if(m_goPopupAchievements.activeSelf) {
			return 7;
		}
		return 0;
	}

	public void OnClickOptionSound() {
		// 사운드 + 배경이미지 + 상태
		if(CSystemConfig.IsSound()){ 
			CSystemConfig.SetSound(false);
		}
		else {
			CSystemConfig.SetSound(true);
		}

		if(CSystemConfig.IsSound()) { 
			m_uiSpriteSoundBtn.spriteName = "soundOn";
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayBGM ();
		}
		else {
			m_uiSpriteSoundBtn.spriteName = "soundOff";
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().StopBGM ();
		}
	}

}
