/*
 * Handles the in-game pause control. Show resets to the pause button, hides the coin popup and
 * centers the panel. Pausing sets Time.timeScale to 0 and shows the play button, and Play restores
 * 1.
 */
using UnityEngine;

public class CUIInGameManager : MonoBehaviour {
	public GameObject 	m_goPause;
	public GameObject	m_goPlay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Always starts with the pause button visible, whatever the previous state.
	/// </summary>
	public void Show() {
		if (m_goPlay.activeSelf)
			m_goPlay.SetActive(false);			
		if (false == m_goPause.activeSelf)
			m_goPause.SetActive(true);

		// Hide CoinManager;
		GameObject.FindGameObjectWithTag("UICoin").GetComponent<CUICoinManager>().Hide();

		transform.localPosition = new Vector3(0, 0, 0);
	}
	
	public void OnClickPause() {
		if (false == m_goPlay.activeSelf)
			m_goPlay.SetActive(true);			
		if (m_goPause.activeSelf)
			m_goPause.SetActive(false);
			

		// Time.deltaTime becomes zero, so animations driven by it stop while Update still runs.
		Time.timeScale = 0.0f;
	}

	public void OnClickPlay() {
		if (m_goPlay.activeSelf)
			m_goPlay.SetActive(false);			
		if (false == m_goPause.activeSelf)
			m_goPause.SetActive(true);
			

		Time.timeScale = 1.0f;
	}
}
