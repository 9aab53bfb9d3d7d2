/*
 * Handles the Escape key outside gameplay. It closes any open popup except level-up; with no popup
 * open, it hides the cartoon notice or opens its exit box.
 */
using UnityEngine;

public class CSystemBtnManager : MonoBehaviour {
	
	void Start() {
		
	}
	
	void Update() {
		// ESC로 창 끄기
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			// 게임중일 경우 무시
			if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY) {
				
			} 
			else {
				
				// Needs CPopupManager on the same GameObject; any value from 1 to 7 closes every
				// popup at once through HidePopup.
				int nActive = GetComponent<CPopupManager> ().GetActive ();
				if (nActive > 0) {
					
					if (nActive >= 100) {
						// 레벨업 팝업은 닫히지않게 처리
						return;
					}
					
					GetComponent<CPopupManager>().HidePopup ();
					
				} else { 
					if (GameObject.FindGameObjectWithTag ("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().IsActive ()) {
						
						GameObject.FindGameObjectWithTag ("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().Hide();
						
					} else {
						// 종료 BOX
						GameObject.FindGameObjectWithTag ("UIPopupCartoonNotice").GetComponent<CUICartoonNoticeManager>().Show((int)CUICartoonNoticeManager.NOTICE_STATE.OPEN_EXIT);
					}
				}
			}
		}
	}
}
