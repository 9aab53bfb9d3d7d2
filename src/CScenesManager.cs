/*
 * Switches between the title, ready, in-game and game-over screens. ChangeScene turns every screen
 * off, records the new state in CSystemConfig.stateGame, and turns on only that state's objects,
 * calling the matching screen's Show method.
 */
using UnityEngine;

public class CScenesManager : MonoBehaviour {

	// 타이틀 UI
	public GameObject m_goTitle;

	// 황금 깨기 Ready UI 
	public GameObject m_goReady;

	// 황금 깨기 InGame UI 
	public GameObject m_goInGame;

	// 게임오버 UI
	public GameObject m_goGameOver;

	// 공통
	public GameObject m_goCommonInGame;

	// 무료 코인 버튼 폰트
	public UILabel m_uiLabelFreeBtn;
	
	// 사운드 관리
	public CSoundsManager m_cSoundsManager; 



	// 처음 초기화
	void Start() {
		// Start hides the in-game, game-over and shared in-game objects; title and ready keep
		// their scene setting until ChangeScene runs.
		m_uiLabelFreeBtn.text = CLanguageManager.GetLanguage("FreeBtnLabel");

		// 인게임 UI를 숨김
		if (m_goInGame.activeSelf) {
			m_goInGame.SetActive(false); 
		}
		// 게임오버를 숨김
		if (m_goGameOver.activeSelf) {
			m_goGameOver.SetActive(false); 
		}
		// 인게임 공통 UI를 숨김
		if(m_goCommonInGame.activeSelf) {
			m_goCommonInGame.SetActive(false);
		}
	}
	
	// 초당 
	void Update()  {
		
	}
			

	// 화면 상태 체인지 함수
	public void ChangeScene(CSystemConfig.STATE state, int nOption = 0) {
		m_goTitle.SetActive(false); 
		m_goReady.SetActive(false);
		m_goInGame.SetActive(false);
		m_goGameOver.SetActive(false);
		
		m_goCommonInGame.SetActive(false);

		CSystemConfig.stateGame = state; 
		if (CSystemConfig.stateGame == CSystemConfig.STATE.TITLE) { 
			m_goTitle.SetActive(true);
		}
		else if(CSystemConfig.stateGame == CSystemConfig.STATE.READY) {
			m_goReady.SetActive(true);
			// The shared in-game UI appears on READY and PLAY only. The banner is hidden on READY
			// and shown on GAMEOVER, and PLAY leaves it as it was.
			m_goCommonInGame.SetActive(true);
			m_goCommonInGame.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);

			// 광고 숨김
			GetComponent<CAdsManager>().HideBannerView();

			m_goReady.GetComponent<CUIReadyManager>().Show();
		}
		else if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY) {
			m_goInGame.SetActive(true);
			m_goCommonInGame.SetActive(true);
			m_goCommonInGame.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			
			m_goInGame.GetComponent<CUIInGameManager>().Show();
			m_cSoundsManager.PlayGameStart();
		} 
		else if(CSystemConfig.stateGame == CSystemConfig.STATE.GAMEOVER) { 
			m_goGameOver.SetActive(true); 

			GetComponent<CAdsManager>().ShowBannerView ();
			// nOption is used only here, forwarded to the game-over screen.
			m_goGameOver.GetComponent<CUIGameOverManager> ().Show (nOption);
		}
	}
}
