using UnityEngine;

public class CGameSetting : MonoBehaviour {

	// Admob 광고 ID 설정
	public string strAdmobBannerAndroid;
	public string strAdmobBannerIOS;
	public string strAdmobInterADSAndroid;
	public string strAdmobInterADSIOS;
	
	// unity 광고 ID 설정
	public string strUnityAdsAndroid;
	public string strUnityAdsIOS;

	// 페북 URL
	public string strFBURL;

	// Ads 보상 코인 값
	private int m_nAdsCoin;

	// FB 보상 코인 값
	private int m_nFBCoin;
	

	/// <summary>
	/// Both reward values are stored through ZalneRen.EncryptionInt and read back only through the
	/// getters, so the getters must not be used before Start has run.
	/// </summary>
	void Start() { 
		// TRUST를 이용한 안티해킹
		m_nAdsCoin = ZalneRen.EncryptionInt (20);
		m_nFBCoin = ZalneRen.EncryptionInt (100);
	}
	void Update() {

	}

	// 배너 ID를 가져옵니다.
	public string GetAdmobBannerID() { 
		return strAdmobBannerAndroid;
	} 
	// 인터스티셜 광고 ID를 가져옵니다.
	public string GetAdmobInterID() {  
		return strAdmobInterADSAndroid;
	}
	
	public string GetUnityAdsID() {
		return strUnityAdsAndroid;
	}

	// 페북 URL을 가져옵니다.
	public string GetFBURL() {
		return strFBURL;
	}

	// AdsCoin를 가져옵니다.
	public int GetAdsCoin() {
		return ZalneRen.DecryptionInt (m_nAdsCoin);
	}

	// FBCoin를 가져옵니다.
	public int GetFBCoin() {
		return ZalneRen.DecryptionInt (m_nFBCoin);
	}
}
