/*
 * Holds game settings and progress in static fields shared by every caller. Each setter, apart
 * from those for old ranks, the rank-load flag and today's play count, also writes its value
 * through SecurityPlayerPrefs under a fixed key. Getters read only the in-memory field, so a value
 * reads as its field default until its setter runs. Coin, ad-view, best-score, total-play and
 * buy-coin counts are kept in memory through ZalneRen.EncryptionInt and read back through
 * DecryptionInt. The stored copy is the plain number passed in.
 */
using UnityEngine;
using System;

public static class CSystemConfig
{
	public enum STATE {TITLE, READY, PLAY, GAMEOVER}
	// Stored as these numbers under "Sound", "Voice" and "GamePlayLogin".
	public enum SOUND {OFF = 0, ON = 1}
	public enum SWITCH {OFF = 0, ON = 1}
	public enum DAYOFYEAR {DEFAULT = 0}
	// The type CAdsManager's result callback pays for; 0 is the coin reward.
	public enum ADS_TYPE {GET_COIN = 0}
	// Stored under "ConsoleLv"; 0 is the phone level that CRoadManager thins scenery for.
	public enum CONSOLE_LEVEL {LOW = 0, NORMAL = 1}
	// CCommonBtnManager.m_nIndex picks one of these.
	public enum COMMON_BTN
	{
		OPTION_SHOW, POPUP_HIDE, OPTION_SOUND, SHOP, UPGRADE, FREE, WATCH_ADS, SHARE_FB,
		SHOW_LEADERBOARD, SHOW_ACHIEVEMENTS, PLAY_INGAME,
		BACKPAGE, NEXTPAGE, GO_TITLE, ITEM_UNLOCK, ITEM_UPGRADE, ITEM_SELECT,
		BREAK, CHANGE_MODE, BUY_ITEM, APP_EXIT, QUALITY, INTRODUCE, ACCEL,
		UPDATE_RANK, GGL_SIGNIN, BUYCOIN, SHOW_GACHA, GACHA, PLAY,
		BACK_TITLE, GOTO_REVIEW, MORE_GAME, APP_QUIT, GO_SHARE, BTN_PAUSE, BTN_PLAY,
		SHOW_NOTICE, SHOW_CREDIT, SHOW_CARTOON, LEVELUP, LANGUAGE, CHANGE_LANGUAGE,
		SHOW_BLOCK, BLOCK_SWIPE, BLOCK_UPGRADE, SHOW_BHELP, SHOW_ACHIEVE, ACHIEVE_GETREW,
		VOICE, HELP_FACEBOOK
	}
	
	////////////////////////////////////////////////////////////////////////////////////////////////
	//// El Nino GamePlay
	public static STATE stateGame = STATE.TITLE;
	
	////////////////////////////////////////////////////////////////////////////////////////////////
	static bool m_bSound;
	public static void InitSystemConfig()
	{
		m_nBuyCoinCnt.Initialize();
	}
	public static void SetSound(bool bSound)
	{
		m_bSound = bSound;
		int nSound = (int)SOUND.OFF;
		if(bSound) { nSound = (int)SOUND.ON; }
		SecurityPlayerPrefs.SetInt("Sound", nSound);
	}
	public static bool IsSound()
	{
		return m_bSound;
	}
	
	static bool m_bVoice;
	public static void SetVoice(bool bVoice)
	{
		m_bVoice = bVoice;
		int nVoice = (int)SOUND.OFF;
		if(bVoice) { nVoice = (int)SOUND.ON; }
		SecurityPlayerPrefs.SetInt("Voice", nVoice);
	}
	public static bool IsVoice()
	{
		return m_bVoice;
	}
	
	/// <summary>
	/// Absolute UTC deadline in DateTime ticks; it stays 0 until a time is set.
	/// </summary>
	static long m_lAdsNextTime;
	public static void SetNextAdsTime(long lTime)
	{
		m_lAdsNextTime = lTime;
		SecurityPlayerPrefs.SetLong("NextAdsTime", lTime);
	}
	/// <summary>
	/// Starts the ad cooldown. At 10,000,000 ticks per second, 3,000,000,000 ticks is 300 seconds
	/// from now in UTC, and SetNextAdsTime both keeps and stores the deadline.
	/// </summary>
	public static void SetRemainAdsTime()
	{
		m_lAdsNextTime = DateTime.UtcNow.Ticks + 3000000000;
		SetNextAdsTime(m_lAdsNextTime);
	}
	/// <summary>
	/// Returns the whole seconds left, truncated: 1,234,567,890 ticks remaining gives 123. A
	/// deadline already reached, or one of 0 as before any time is set, gives 0, and CUIFreeManager
	/// then shows the ad button.
	/// </summary>
	public static int GetRemainAdsTime()
	{
		long lNowTime = DateTime.UtcNow.Ticks;
		if(lNowTime >= m_lAdsNextTime)
		{
			return 0;
		}
		return (int)((m_lAdsNextTime - lNowTime) / 10000000);
	}
	
	static int m_nFreeIndex;
	public static void SetFreeIndex(int nIndex)
	{
		m_nFreeIndex = nIndex;
		SecurityPlayerPrefs.SetInt("FreeIndex", nIndex);
	}
	public static int GetFreeIndex()
	{
		return m_nFreeIndex;
	}
	
	static int m_nCoin;
	public static void SetCoin(int nCoin)
	{
		m_nCoin = ZalneRen.EncryptionInt(nCoin);
		SecurityPlayerPrefs.SetInt("Coin", nCoin);
	}
	public static int GetCoin()
	{
		return ZalneRen.DecryptionInt(m_nCoin);
	}
	/// <summary>
	/// Leaves the balance unchanged and returns false when it is short. Spending exactly the
	/// balance is allowed and leaves 0.
	/// </summary>
	public static bool UseCoin(int nCoin)
	{
		if(GetCoin() < nCoin)
		{
			return false;
		}
		int nTotalCoin = GetCoin() - nCoin;
		SetCoin(nTotalCoin);
		return true;
	}
	/// <summary>
	/// Reports only the added amount to the coin achievement and then stores the new total. With a
	/// balance of 50 and nCoin 20 it returns 70 and adds 20 to the achievement.
	/// </summary>
	public static int AddCoin(int nCoin)
	{
		int nTotalCoin = GetCoin() + nCoin;
		//////////////////////////////////////
		CAchievementsInfo.AddAchievementValue((int)CAchievementsInfo.ACHIEVEMENT_TYPE.COIN, nCoin);
		//////////////////////////////////////
		SetCoin(nTotalCoin);
		
		return nTotalCoin;
	}
	
	static int m_nWatchAds;
	public static void SetWatchAds(int nCnt)
	{
		m_nWatchAds = ZalneRen.EncryptionInt(nCnt);
		SecurityPlayerPrefs.SetInt("WatchAds", nCnt);
	}
	public static int GetWatchAds()
	{
		return ZalneRen.DecryptionInt(m_nWatchAds);
	}
	public static int AddWatchAds()
	{
		int nCnt = GetWatchAds() + 1;
		SetWatchAds(nCnt);
		
		return nCnt;
	}
	
	static int m_nOldRank;
	public static void SetOldRank(int nRank)
	{
		m_nOldRank = nRank;
	}
	public static int GetOldRank()
	{
		return m_nOldRank;
	}
	
	static int m_nNowRank;
	public static void SetNowRank(int nRank)
	{
		m_nNowRank = nRank;
		SecurityPlayerPrefs.SetInt("Rank", nRank);
	}
	public static int GetNowRank()
	{
		return m_nNowRank;
	}
	
	static int m_nOldEasyRank;
	public static void SetOldEasyRank(int nRank)
	{
		m_nOldEasyRank = nRank;
	}
	public static int GetOldEasyRank()
	{
		return m_nOldEasyRank;
	}
	
	static int m_nNowEasyRank;
	public static void SetNowEasyRank(int nRank)
	{
		m_nNowEasyRank = nRank;
		SecurityPlayerPrefs.SetInt("RankEasy", nRank);
	}
	public static int GetNowEasyRank()
	{
		return m_nNowEasyRank;
	}
	
	static int m_nOldSponsorRank;
	public static void SetOldSponsorRank(int nRank)
	{
		m_nOldSponsorRank = nRank;
	}
	public static int GetOldSponsorRank()
	{
		return m_nOldSponsorRank;
	}
	
	static int m_nNowSponsorRank;
	public static void SetNowSponsorRank(int nRank)
	{
		m_nNowSponsorRank = nRank;
		SecurityPlayerPrefs.SetInt("RankSponsor", nRank);
	}
	public static int GetNowSponsorRank()
	{
		return m_nNowSponsorRank;
	}
	
	static bool m_bIsLoadRank = false;
	public static void SetLoadRank(bool bLoad)
	{
		m_bIsLoadRank = bLoad;
	}
	public static bool IsLoadRank()
	{
		return m_bIsLoadRank;
	}
	
	static int m_nBestScore;
	public static void SetBestScore(int nScore)
	{
		m_nBestScore = ZalneRen.EncryptionInt(nScore);
		SecurityPlayerPrefs.SetInt("BestScore", nScore);
	}
	public static int GetBestScore()
	{
		return ZalneRen.DecryptionInt(m_nBestScore);
	}
	
	static int m_nTotalPlayCnt;
	public static void SetTotalPlayCnt(int nCnt)
	{
		m_nTotalPlayCnt = ZalneRen.EncryptionInt(nCnt);
		SecurityPlayerPrefs.SetInt("TotalPlayCnt", nCnt);
	}
	public static int GetTotalPlayCnt()
	{
		return ZalneRen.DecryptionInt(m_nTotalPlayCnt);
	}
	/// <summary>
	/// Also raises today's count, which is held only in memory. The return value is the new total,
	/// not today's count.
	/// </summary>
	public static int AddTotalPlayCnt()
	{
		int nCnt = GetTotalPlayCnt() + 1;
		AddTodayPlayCnt();
		SetTotalPlayCnt(nCnt);
		
		return nCnt;
	}
	
	static int m_nTodayPlayCnt;
	public static void SetTodayPlayCnt(int nCnt)
	{
		m_nTodayPlayCnt = nCnt;
	}
	public static int GetTodayPlayCnt()
	{
		return m_nTodayPlayCnt;
	}
	public static int AddTodayPlayCnt()
	{
		int nCnt = GetTodayPlayCnt() + 1;
		SetTodayPlayCnt(nCnt);
		
		return nCnt;
	}
	
	static int m_nConsoleLv = 0;
	public static void SetConsoleLv(int nLv)
	{
		m_nConsoleLv = nLv;
		SecurityPlayerPrefs.SetInt("ConsoleLv", m_nConsoleLv);
	}
	public static int GetConsoleLv()
	{
		return m_nConsoleLv;
	}
	
	static bool m_bGamePlayLogin;
	public static void SetGamePlayLogin(bool bLogin)
	{
		m_bGamePlayLogin = bLogin;
		if(m_bGamePlayLogin)
		{
			SecurityPlayerPrefs.SetInt("GamePlayLogin", (int)SWITCH.ON);
		}
		else
		{
			SecurityPlayerPrefs.SetInt("GamePlayLogin", (int)SWITCH.OFF);
		}
	}
	public static bool IsGamePlayLogin()
	{
		return m_bGamePlayLogin;
	}
	
	static int[] m_nBuyCoinCnt = new int[10];
	public static void SetBuyCoinCnt(int nIndex, int nCnt)
	{
		// Indexes of 10 or more are dropped; the getter and AddBuyCoinCnt return 0 for them.
		if(nIndex >= m_nBuyCoinCnt.Length)
		{
			return;
		}
		m_nBuyCoinCnt[nIndex] = ZalneRen.EncryptionInt(nCnt);
		// The index is written as two digits, so slot 3 is stored under BuyCoinCnt03.
		string strKey = "BuyCoinCnt" + nIndex.ToString("00");
		SecurityPlayerPrefs.SetInt(strKey, nCnt);
	}
	public static int GetBuyCoinCntLength()
	{
		return m_nBuyCoinCnt.Length;
	}
	public static int GetBuyCoinCnt(int nIndex)
	{
		if(nIndex >= m_nBuyCoinCnt.Length)
		{
			return 0;
		}
		return ZalneRen.DecryptionInt(m_nBuyCoinCnt[nIndex]);
	}
	public static int AddBuyCoinCnt(int nIndex)
	{
		if(nIndex >= m_nBuyCoinCnt.Length)
		{
			return 0;
		}
		
		int nCnt = GetBuyCoinCnt(nIndex) + 1;
		SetBuyCoinCnt(nIndex, nCnt);
		
		return nCnt;
	}
	
	/// <summary>
	/// Starts at 0, the DAYOFYEAR.DEFAULT value.
	/// </summary>
	static int m_nDayOfYear = 0;
	public static void SetDayOfYear(int nDay)
	{
		m_nDayOfYear = nDay;
		SecurityPlayerPrefs.SetInt("DayOfYear", m_nDayOfYear);
	}
	public static int GetDayOfYear()
	{
		return m_nDayOfYear;
	}
}
