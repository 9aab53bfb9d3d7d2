/*
 * Sets the localized tip text at start, shows the first accelerator button instead of the second,
 * and shows the tip only at game level 10, hiding it otherwise.
 */
using UnityEngine;

public class CUICommonInGameManager : MonoBehaviour {
	public GameObject	m_goTipMsg;
	public GameObject[]	m_goBtnAccelerator = new GameObject[2];

	// Use this for initialization
	void Start () {
		m_goTipMsg.GetComponentInChildren<UILabel>().text = CLanguageManager.GetLanguage("ArcadeNotice"); 		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowAccelerator() {
		if (false == m_goBtnAccelerator[0].activeSelf)
			m_goBtnAccelerator[0].SetActive(true);

		if (true == m_goBtnAccelerator[1].activeSelf)
			m_goBtnAccelerator[1].SetActive(false);
	}

	public void ShowTip() {
		// Level 10 is the level the game-over screen labels "ARCADE".
		if (CUserInfo.GetGameLevel() == 10) {
			if (false == m_goTipMsg.activeSelf)
				m_goTipMsg.SetActive(true);
		}
		else
			HideTip();
	}

	public void HideTip() {
		if (true == m_goTipMsg.activeSelf)
			m_goTipMsg.SetActive(false);
	}
}
