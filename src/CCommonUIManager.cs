/*
 * Shows the coin count and the rank panel on the shared UI. Coin changes go through CSystemConfig,
 * and the label is refreshed from its result. Rank labels and arrow sprites work in pairs per
 * mode: indices 2-3 for mode 0, 0-1 for mode 1 and 4-5 for mode 2. The first label of a pair holds
 * the rank and the second holds the change since the stored old rank. RankingLoadData puts a
 * loading message in every pair before ChangeRank or FailRankingLoadData fills one in.
 */
using UnityEngine;

public class CCommonUIManager : MonoBehaviour {

	// Notice types that CPopupManager.ShowNotice passes on to CUIPopupNoticeManager.
	public enum POPUPNOTICE_TYPE { NOTICE_TWITTER = 100, NOTICE_FACEBOOK = 101, NOTICE_ADS_10COINS = 102, NOTICE_ADS_5COINS = 103 }

	public UILabel	m_uiLabelCoin;
	public GameObject m_goRank;
	public UILabel[] m_uiLabelRank = new UILabel[6];
	public UISprite[] m_uiSpriteUpDown = new UISprite[6];
	public UILabel m_uiLabelRankingTip;
	public GameObject m_goBtnLogin;


	// 처음 초기화

	void Start() {
		m_uiLabelCoin.text = CSystemConfig.GetCoin ().ToString();

		// 랭킹 정보는 처음에 숨기는다.
		if (m_goRank.activeSelf) {
			m_goRank.SetActive(false); 

		}
	}

	// 초당
	void Update() {

	}

	// 코인 소모
	public bool UseCoin(int nCoin) {
		
		// The label is refreshed only when CSystemConfig accepts the spend; a refused spend leaves
		// both the stored coins and the label unchanged.
		bool bAble = CSystemConfig.UseCoin (nCoin);
		if (bAble) {
			m_uiLabelCoin.text = CSystemConfig.GetCoin ().ToString();
		}
		return bAble;
	}

	// 코인 추가
	public int AddCoin(int nCoin) {
		
		int nTotalCoin = CSystemConfig.AddCoin (nCoin);
				
		m_uiLabelCoin.text = nTotalCoin.ToString ();
		
		return nTotalCoin;
	}

	// 랭킹 관련
	public void RankingLoadData() {
		for (int i = 0; i < 3; i++) {
			// i*2 is the rank label of each pair (0, 2, 4); i*2+1 is the change label, which is
			// cleared here along with both arrows.
			m_uiLabelRank[i * 2].text = CLanguageManager.GetLanguage("RankInfoLoadData");
			m_uiLabelRank[i * 2 + 1].text = "";
			m_uiSpriteUpDown[i * 2].alpha = 0.0f;
			m_uiSpriteUpDown[i * 2 + 1].alpha = 0.0f;
		}
	}
	public void FailRankingLoadData(int nMode) {
		// Any mode other than 0, 1 or 2 keeps index 0 and writes the failure text into mode 1's
		// slot.
		int nIndex = 0;
		if (nMode == 0) {
			nIndex = 2;
		} else if (nMode == 1) {
			nIndex = 0;
		} else if (nMode == 2) {
			nIndex = 4;
		}
		m_uiLabelRank[nIndex].text = CLanguageManager.GetLanguage ("RankInfoFailLoadData");
	}


	public void FinishLoginHideRank() {
    }

	public void ChangeRank(string strUserName, int nMode, int nRank) {
		m_uiLabelRankingTip.text =  string.Empty;

		if (m_goBtnLogin.activeSelf) {
			m_goBtnLogin.SetActive(false);
		}
		if (!m_goRank.activeSelf) {
			m_goRank.SetActive(true);
		}

		int nOldRank = 0;
		int nStartIndex = 0;
		if (nMode == 0) {
			nStartIndex = 2;
			nOldRank = CSystemConfig.GetOldEasyRank ();
		} else if (nMode == 1) {
			nStartIndex = 0;
			nOldRank = CSystemConfig.GetOldRank ();
		} else if (nMode == 2) {
			nStartIndex = 4;
			nOldRank = CSystemConfig.GetOldSponsorRank ();
		}
		m_uiLabelRank[nStartIndex].text = nRank.ToString ();
		
		// An old rank of 0 means there is no earlier rank to compare with, so only the rank is
		// shown, with no arrow or change figure.
		if (nOldRank == 0) {
			m_uiSpriteUpDown[nStartIndex].alpha = 0f;
			m_uiSpriteUpDown[nStartIndex + 1].alpha = 0f;
			m_uiLabelRank[nStartIndex + 1].text = string.Empty;
			return;
		}

		int nDiff = 0;
		// A lower number is a better rank. Old 10 and new 7 give nDiff 3, show the first arrow and
		// a blue "3"; old 7 and new 10 show the second arrow and a red "3".
		if (nRank < nOldRank) {
			m_uiSpriteUpDown [nStartIndex].alpha = 1f;
			m_uiSpriteUpDown [nStartIndex + 1].alpha = 0f;

			nDiff = (nOldRank - nRank);
			m_uiLabelRank [nStartIndex + 1].color = WelteLio.Convert.ConvertRGB2Color (38, 158, 189);
			m_uiLabelRank [nStartIndex + 1].text = nDiff.ToString ();
		} else if (nRank == nOldRank) {
			m_uiSpriteUpDown [nStartIndex].alpha = 0f;
			m_uiSpriteUpDown [nStartIndex + 1].alpha = 0f;
			m_uiLabelRank [nStartIndex + 1].text = string.Empty;
		} else {
			m_uiSpriteUpDown [nStartIndex].alpha = 0f;
			m_uiSpriteUpDown [nStartIndex + 1].alpha = 1f;

			nDiff = (nRank - nOldRank);
			m_uiLabelRank [nStartIndex + 1].color = WelteLio.Convert.ConvertRGB2Color (240, 85, 85);
			m_uiLabelRank [nStartIndex + 1].text = nDiff.ToString ();
		}
	}
}
