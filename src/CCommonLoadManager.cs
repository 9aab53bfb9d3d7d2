/*
 * Restores saved player state into the static CSystemConfig when the scene loads. It calls
 * InitSystemConfig first and then reads each SecurityPlayerPrefs key, each with a default for when
 * the key is absent. With no saved data, a launch starts with zero coins, sound and voice on,
 * normal console level, the play-services login off and default day values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CCommonLoadManager : MonoBehaviour {

	/// <summary>
	/// Awake runs before any Start in the loaded scene, so other components' Start methods see the
	/// restored values.
	/// </summary>
	void Awake() {
		int nTemp = 0;
		long lTemp = 0L;

		//Init
		CSystemConfig.InitSystemConfig();

		//Coin
		nTemp = SecurityPlayerPrefs.GetInt("Coin", 0);
		CSystemConfig.SetCoin(nTemp);

		//Option
		nTemp = SecurityPlayerPrefs.GetInt("Sound", (int)CSystemConfig.SOUND.ON);
		// Only a stored OFF disables sound; any other stored value turns it on. Voice below
		// follows the same rule.
		if(nTemp == (int)CSystemConfig.SOUND.OFF)
			CSystemConfig.SetSound(false);
		else
			CSystemConfig.SetSound(true);

		nTemp = SecurityPlayerPrefs.GetInt("Voice", (int)CSystemConfig.SOUND.ON);
		if(nTemp == (int)CSystemConfig.SOUND.OFF)
			CSystemConfig.SetVoice(false);
		else
			CSystemConfig.SetVoice(true);

		// The next ad time is stored as a long, not an int.
		lTemp = SecurityPlayerPrefs.GetLong("NextAdsTime", 0L);
		CSystemConfig.SetNextAdsTime(lTemp);

		nTemp = SecurityPlayerPrefs.GetInt("FreeIndex", 0);
		CSystemConfig.SetFreeIndex(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("WatchAds", 0);
		CSystemConfig.SetWatchAds(nTemp);

		//StageInfo
		nTemp = SecurityPlayerPrefs.GetInt("Rank", 0);
		CSystemConfig.SetNowRank(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("RankEasy", 0);
		CSystemConfig.SetNowEasyRank(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("RankSponsor", 0);
		CSystemConfig.SetNowSponsorRank(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("BestScore", 0);
		CSystemConfig.SetBestScore(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("TotalPlayCnt", 0);
		CSystemConfig.SetTotalPlayCnt(nTemp);
		// The daily play count is not saved; it starts at 0 on every launch while the total count
		// persists.
		CSystemConfig.SetTodayPlayCnt(0);

		nTemp = SecurityPlayerPrefs.GetInt("ConsoleLv", (int)CSystemConfig.CONSOLE_LEVEL.NORMAL);
		CSystemConfig.SetConsoleLv(nTemp);

		nTemp = SecurityPlayerPrefs.GetInt("GamePlayLogin", (int)CSystemConfig.SWITCH.OFF);
		// Only a stored ON, or any value other than OFF, enables the login; a missing key reads as
		// OFF.
		if(nTemp == (int)CSystemConfig.SWITCH.OFF)
			CSystemConfig.SetGamePlayLogin(false);
		else
			CSystemConfig.SetGamePlayLogin(true);

		for(int i = 0; i < CSystemConfig.GetBuyCoinCntLength(); i ++) {
			// Keys carry two-digit indexes, for example BuyCoinCnt00 and BuyCoinCnt01, one for
			// each slot counted by GetBuyCoinCntLength.
			string sKey = "BuyCoinCnt" + i.ToString("00");
			nTemp = SecurityPlayerPrefs.GetInt(sKey, (int)CSystemConfig.DAYOFYEAR.DEFAULT);
			CSystemConfig.SetBuyCoinCnt(i, nTemp);
		}

		nTemp = SecurityPlayerPrefs.GetInt("DayOfYear", (int)CSystemConfig.DAYOFYEAR.DEFAULT);
		CSystemConfig.SetDayOfYear(nTemp);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
