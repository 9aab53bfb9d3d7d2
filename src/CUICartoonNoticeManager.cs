/*
 * Controls a popup board with two notice panels, a review request and a quit prompt, indexed by
 * NOTICE_STATE. Show activates the background and board, centers the popup, activates exactly one
 * panel and fills its labels from the language table. Hide deactivates every panel and then the
 * board and background. The review buttons record a review status in CUserInfo before closing.
 */
using UnityEngine;

public class CUICartoonNoticeManager : MonoBehaviour {
	/// <summary>
	/// The values double as indices into m_goCartoonNotice through ShowNotice.
	/// </summary>
	public enum NOTICE_STATE { OPEN_REVIEW = 0, OPEN_EXIT = 1 }

	public GameObject 		m_goPopupBG;
	public GameObject		m_goBoard;
	public GameObject[]		m_goCartoonNotice = new GameObject[2];
	public UILabel[]		m_uiLabelReview = new UILabel[6];
	public UILabel[]		m_uiLabelQuit = new UILabel[5];

	private int				m_nType;
	
	public void Show(int nType) {
		m_nType = nType;

		if (false == m_goPopupBG.activeSelf)
			m_goPopupBG.SetActive(true);
		if (false == m_goBoard.activeSelf)
			m_goBoard.SetActive(true);

		transform.localPosition = new Vector3(0, 0, 0);

		// Any other nType shows no panel, but the background and board stay active.
		switch (m_nType) {
			case (int)NOTICE_STATE.OPEN_REVIEW:	ShowReview();	break;
			case (int)NOTICE_STATE.OPEN_EXIT:		ShowQuit();		break;
		}
	}

	public void Hide() {
		// -1 matches no index, so every notice panel is deactivated.
		ShowNotice(-1);

		if (m_goBoard.activeSelf)
			m_goBoard.SetActive(false);
		if (m_goPopupBG.activeSelf)
			m_goPopupBG.SetActive(false);
	}

	public bool IsActive() {
		for (int iIndex = 0; iIndex < m_goCartoonNotice.Length; ++iIndex) {
			if (m_goCartoonNotice[iIndex].activeSelf)
				return true;
		}

		return false;
	}

	/// <summary>
	/// Activates only the panel at nIndex and deactivates all others, so an out-of-range index
	/// hides every panel.
	/// </summary>
	private void ShowNotice(int nIndex) {
		for (int iIndex = 0; iIndex < m_goCartoonNotice.Length; ++iIndex) {
			if (iIndex == nIndex) {
				if (false == m_goCartoonNotice[nIndex].activeSelf) {
					m_goCartoonNotice[nIndex].SetActive(true);
				}
			}
			else {
				if (m_goCartoonNotice[iIndex].activeSelf) {
					m_goCartoonNotice[iIndex].SetActive(false);
				}
			}
		}
	}

	public void OnClickHide() {
		Hide();
	}

	// For Review Notice
	private void ShowReview() {
		ShowNotice(0);

		string strTex;

		for (int iIndex = 0; iIndex < m_uiLabelReview.Length; ++iIndex) {
			// Keys run "NoticeReview_000" to "NoticeReview_005", one for each of the six labels.
			strTex = "NoticeReview_" + iIndex.ToString("000");
			m_uiLabelReview[iIndex].text = CLanguageManager.GetLanguage(strTex);
		}
	}


	/// <summary>
	/// Writing a review stores status 1 and opens the URL kept under language key "ReviewURL".
	/// Declining stores status 2. The game-over screen asks only while the status is 0, so either
	/// answer stops later prompts.
	/// </summary>
	public void OnClickReview(bool bWrite = true) {
		if (bWrite) {
			CUserInfo.SetReviewStat(1);
			Application.OpenURL(CLanguageManager.GetLanguage("ReviewURL"));
		}
		else {
			CUserInfo.SetReviewStat(2);
		}
	
		Hide();
	}

	// For Quit Notice
	private void ShowQuit() {
		ShowNotice(1);
	
		string strTex;

		for (int iIndex = 0; iIndex < m_uiLabelQuit.Length; ++iIndex) {
			strTex ="NoticeQuit_" + iIndex.ToString("000");
			m_uiLabelQuit[iIndex].text = CLanguageManager.GetLanguage(strTex);
		}
	}

	public void OnClickMoreGames() {
		Application.OpenURL(CLanguageManager.GetLanguage("MoreGames"));
	}
}
