/*
 * Plays a three-cut cartoon with voice-over. Show localizes the speech labels, picks a food sprite
 * by language, moves the panel and first page to the origin, makes every sprite and label in the
 * cuts transparent, then starts DisplayProcess. The coroutine pauses the BGM, fades each cut in
 * and plays its voices, slides the first page off to the left, and plays two closing voices. The
 * m_bIntro flag stored by Show picks the ending: continue loading gameplay, or bring the banner ad
 * back. Either way it resumes the BGM and deactivates the panel.
 */
using UnityEngine;
using System.Collections;

public class CUICartoonManager : MonoBehaviour {
	public GameObject		m_goPage01;
	/// <summary>
	/// Cuts fade in one after another in array order, and all child sprites and labels of one cut
	/// share a single alpha value.
	/// </summary>
	public GameObject[]		m_goCut = new GameObject[3];
	/// <summary>
	/// Label i gets the text for key "CartoonSpeech" plus a three-digit index, so label 6 reads
	/// "CartoonSpeech006".
	/// </summary>
	public UILabel[]		m_uiLabelCartoonSpeech = new UILabel[7];
	public UISprite			m_uiSpriteFood;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Stored by Show and read only when DisplayProcess finishes, to choose what happens after the
	/// cartoon.
	/// </summary>
	private bool			m_bIntro;

	public void Show(bool bIntro = false) {
		m_bIntro = bIntro;
		
		// The banner is hidden only outside the intro, which matches the ending: only the
		// non-intro path shows it again.
		if (false == m_bIntro)
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().HideBannerView();

		// Set language
		for (int iIndex = 0; iIndex < m_uiLabelCartoonSpeech.Length; ++iIndex) {
			string strLang = "CartoonSpeech" + iIndex.ToString("000");
			m_uiLabelCartoonSpeech[iIndex].text = CLanguageManager.GetLanguage(strLang);
		}	
		
		// The Korean language gets one food sprite and every other language gets the other.
		if (CLanguageManager.GetGameLanguage() == (int)eGameLanguage.KOR) {
			m_uiSpriteFood.spriteName = "cartoon_food_kimchi";
		}
		else {
			m_uiSpriteFood.spriteName = "cartoon_food_broccoli";
		}

		// Resets the panel and the first page to the origin, so a repeated Show starts the page
		// slide from x = 0 again.
		transform.localPosition = new Vector3(0, 0, 0);

		m_goPage01.transform.localPosition = new Vector3(0, 0, 0);

		// Every cut starts fully transparent so the coroutine can fade each one in from zero.
		for (int iIndex = 0; iIndex < m_goCut.Length; ++iIndex) {
			UISprite[]	SpriteList;
			UILabel[]	LabelList;

			SpriteList = m_goCut[iIndex].GetComponentsInChildren<UISprite>();
			LabelList = m_goCut[iIndex].GetComponentsInChildren<UILabel>();	
			foreach (UISprite uiSprite in SpriteList) {
				uiSprite.alpha = 0.0f;
			}
			foreach (UILabel uiLabel in LabelList) {
				uiLabel.alpha = 0.0f;
			}
		}

		// Unity cannot start a coroutine on an inactive object, and the sequence ends by
		// deactivating itself, so the object must be active again before the next Show.
		StartCoroutine("DisplayProcess");	
	}

	/// <summary>
	/// Steps run in a fixed order: fade the cuts with their voices, slide the page, play the
	/// closing voices, then hand off.
	/// </summary>
	IEnumerator DisplayProcess() {
		float		fProcessTime = 1.0f;
		float		fTotalDeltaTime = 0.0f;
		float		fAlpha = 0.0f;
		int			nPage = 0;
		// Waits 0 to 3 follow voices 0 to 3 during the cuts, and waits 4 and 5 follow voices 4 and
		// 5 after the page slide.
		float[]		fWaitTime = new float[6];

		// The Korean and other timings differ, presumably to match the voice clips for each
		// language.
		if (CLanguageManager.GetGameLanguage() == (int)eGameLanguage.KOR) {
			fWaitTime[0] = 2.0f;
			fWaitTime[1] = 3.0f;
			fWaitTime[2] = 3.0f;
			fWaitTime[3] = 2.0f;	
			fWaitTime[4] = 3.0f;
			fWaitTime[5] = 2.0f;
		}
		else {
			fWaitTime[0] = 3.0f;
			fWaitTime[1] = 3.0f;
			fWaitTime[2] = 2.5f;
			fWaitTime[3] = 3.0f;	
			fWaitTime[4] = 2.7f;
			fWaitTime[5] = 2.4f;
		}


		// The BGM is paused for the whole cartoon and resumed only at the very end.
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PauseBGM();

		// Both lists are gathered once per cut, so children added during the fade are not
		// affected.
		for (int iIndex = 0; iIndex < m_goCut.Length; ++iIndex) {
			UISprite[]	SpriteList;
			UILabel[]	LabelList;

			SpriteList = m_goCut[iIndex].GetComponentsInChildren<UISprite>();
			LabelList = m_goCut[iIndex].GetComponentsInChildren<UILabel>();	

			while (true) {
				yield return new WaitForEndOfFrame();
		
				// With fProcessTime 1.0, alpha grows by the frame time, so a fade lasts about one
				// second, roughly 60 frames at 60 fps.
				fAlpha += fProcessTime * Time.deltaTime;

				foreach (UISprite uiSprite in SpriteList) {
					uiSprite.alpha = fAlpha;
				}
				foreach (UILabel uiLabel in LabelList) {
					uiLabel.alpha = fAlpha;
				}

				// nPage rises once per cut, so it equals the cut index. Cut 2 plays two voices (2
				// and 3) in a row, so four voices go with three cuts.
				if (fAlpha >= 1.0f) {
					switch (nPage) {
						case 0:
							GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(0);
							yield return new WaitForSeconds(fWaitTime[0]);
							break;
						case 1:
							GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(1);
							yield return new WaitForSeconds(fWaitTime[1]);
							break;
						case 2:
							GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(2);
							yield return new WaitForSeconds(fWaitTime[2]);

							GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(3);
							yield return new WaitForSeconds(fWaitTime[3]);
							break;
					}
					
					// Alpha is reset for the next cut, and the break leaves only the inner while
					// loop so the for loop moves on.
					fAlpha = 0.0f;
					nPage++;
					break;
				}
			}
		}


		// Paper page show 
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayPaper();

		while (true) {
			yield return new WaitForEndOfFrame();

			Vector3		vecPoz = m_goPage01.transform.localPosition;
			// At 700 units per second, the page reaches -700 after about one second.
			vecPoz.x -= Time.deltaTime * 700.0f;
			m_goPage01.transform.localPosition = vecPoz;
			
			// The page is moved before this check, so it can stop slightly past -700.
			if (vecPoz.x <= -700.0f) {
				GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(4);
				yield return new WaitForSeconds(fWaitTime[4]);

				GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayVoice(5);
				yield return new WaitForSeconds(fWaitTime[5]);
				break;
			}
		}





		// The intro continues into gameplay loading, and other showings restore the banner hidden
		// in Show.
		if (m_bIntro)
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().NextLoading();
		else
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().ShowBannerView();

		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayBGM();

		// The panel hides itself, so ending the coroutine also closes the cartoon.
		gameObject.SetActive(false);
	}





}
