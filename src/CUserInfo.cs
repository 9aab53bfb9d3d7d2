/*
 * Keeps the current player's session and profile values in static fields, each behind a getter and
 * setter. Score, best scores, distance level, result-ad count and event coin are held encrypted
 * with ZalneRen and decrypted on read; the other fields are plain. Some setters also write to
 * SecurityPlayerPrefs, while score, boost state, trial character, user name, day point and
 * game-over type stay in memory only. Nothing here reads prefs back, so each field holds its
 * default until a setter runs.
 */
using UnityEngine;
using WelteLio;

public static class CUserInfo
{
	/// <summary>
	/// Held encrypted and never written to prefs.
	/// </summary>
	private static int m_nScore;
	
	private static int m_nBestScoreEasy;
	private static int m_nBestScoreArcade;
	
	
	private static int m_nMomDistanceLv;
	
	private static int m_nUsingCharacter;
	
	

	private static float m_fBoostGage;
	private static float m_fBoostPower;
	private static float m_fBoostDelPower;
	private static bool m_bIsBoost;
	private static bool m_bIsBoostStop;
	

	
	private static bool m_bIsExperience;
	private static int  m_nExperienceCharacter;

	
	private static int m_nGameLevel;
	
	private static bool m_bFreeGift;
	
	private static int m_nResultAdsCnt;
	private static long m_lNextAdsTime;
	
	private static int m_nPlayAppCnt;
	
	private static int m_nGameOverTipStep;
	
	private static int m_nReviewStat;
	
	private static string m_strUserName;
	private static bool m_bInitUserName;
	
	private static bool m_bIsRewardPostFB;
	private static bool m_bIsRewardPostTW;
	
	
	private static int m_nDayCharacter;
	private static int m_nDayPoint;
	
	private static int m_nGameOverType;
	
	private static float m_fEventCoin;
	
	public static void SetScore(int nScore)
	{
		m_nScore = ZalneRen.EncryptionInt(nScore);
	}
	public static int GetScore()
	{
		return ZalneRen.DecryptionInt(m_nScore);
	}
	
	
	public static void SetBestScoreEasy(int nScore)
	{
		m_nBestScoreEasy = ZalneRen.EncryptionInt( nScore );
		
		SecurityPlayerPrefs.SetInt("BestScoreEasy", nScore);
	}
	
	public static int GetBestScoreEasy()
	{
		return ZalneRen.DecryptionInt(m_nBestScoreEasy);
	}

	
	public static void SetBestScoreArcade(int nScore)
	{
		m_nBestScoreArcade = ZalneRen.EncryptionInt( nScore );
		
		// Saves under "BestScoreArcadeBeta"; whatever loads this value must read the same key.
		SecurityPlayerPrefs.SetInt("BestScoreArcadeBeta", nScore);
	}
	
	public static int GetBestScoreArcade()
	{
		return ZalneRen.DecryptionInt(m_nBestScoreArcade);
	}
	
	public static void SetMomDistanceLv(int nLv)
	{
		m_nMomDistanceLv = ZalneRen.EncryptionInt(nLv);
		
		SecurityPlayerPrefs.SetInt("MomDistanceLv", nLv);
	}
		public static int GetMomDistanceLv()
	{
		return ZalneRen.DecryptionInt(m_nMomDistanceLv);
	}
	
	/// <summary>
	/// At Config.GetMaxMomDistanceLv() it returns false and changes nothing; otherwise it saves
	/// level + 1.
	/// </summary>
	public static bool UpgradeMomDistanceLv()
	{
		int nLv = GetMomDistanceLv();
		
		if( nLv >= Config.GetMaxMomDistanceLv() )
			return false;
		
		SetMomDistanceLv(nLv + 1);
		
		return true;
	}
	
	
	public static void SetUsingCharacter(int nIndex)
	{
		m_nUsingCharacter = nIndex;
		SecurityPlayerPrefs.SetInt("UsingCharacter", nIndex);
	}
	
	/// <summary>
	/// A stored index at or above Config.GetMaxCharacterCnt() reads as 0, while a negative index is
	/// returned as is.
	/// </summary>
	public static int GetUsingCharacter()
	{
		if( m_nUsingCharacter >= Config.GetMaxCharacterCnt() )
			return 0;
		
		return m_nUsingCharacter;
	}

	
	public static void SetBoostGage(float fGage)
	{
		m_fBoostGage = fGage;
	}
	public static float GetBoostGage()
	{
		return m_fBoostGage;
	}
	/// <summary>
	/// Clamps at zero from below only; a gage of 0.2 plus -0.5 gives 0.
	/// </summary>
	public static float AddBoostGage(float fGage)
	{
		float fNowGage = GetBoostGage() + fGage;
		
		if( fNowGage < 0f)
			fNowGage = 0;
		
		SetBoostGage(fNowGage);

		return fNowGage;
	}
	
	public static void SetBoostPower(float fBoostPower)
	{
		m_fBoostPower = fBoostPower;
	}
	public static float GetBoostPower()
	{
		return m_fBoostPower;
	}
	
	public static void SetBoostDelPower(float fBoostDelPower)
	{
		m_fBoostDelPower = fBoostDelPower;
	}
	public static float GetBoostDelPower()
	{
		return m_fBoostDelPower;
	}
	
	/// <summary>
	/// Turning boost on empties the gage; turning it off leaves the gage untouched.
	/// </summary>
	public static void SetIsBoost(bool bIsBoost)
	{
		m_bIsBoost = bIsBoost;
		
		if( m_bIsBoost)
		{
			SetBoostGage(0);
		}
	}
	public static bool IsBoost()
	{
		return m_bIsBoost;
	}
	
	/// <summary>
	/// Fixed at 9 and has no setter.
	/// </summary>
	private static float m_fBoostSpeed = 9;
	public static float GetBoostSpeed()
	{
		return m_fBoostSpeed;
	}
	
	
	public static void SetIsBoostStop(bool bIsBoostStop)
	{
		m_bIsBoostStop = bIsBoostStop;
	}
	public static bool IsBoostStop()
	{
		return m_bIsBoostStop;
	}
	

	
	/// <summary>
	/// Stores the index and sets the flag. UseExperience clears the flag and returns the last
	/// stored index even if the flag was already false, so check IsExperience first.
	/// </summary>
	public static void SetExperience(int nExperience)
	{
		m_bIsExperience = true;
	
		m_nExperienceCharacter = nExperience;
	}
	public static bool IsExperience()
	{
		return m_bIsExperience;
	}
	public static int UseExperience()
	{
		m_bIsExperience = false;
		return m_nExperienceCharacter;
	}

	
	public static void SetGameLevel(int nLevel)
	{
		m_nGameLevel = nLevel;
		SecurityPlayerPrefs.SetInt("GameLevel", m_nGameLevel);
	}
	
	public static int GetGameLevel()
	{
		return m_nGameLevel;
	}
	
	
	public static void SetFreeGift(bool bFreeGift)
	{
		m_bFreeGift = bFreeGift;
		
		if( m_bFreeGift )
			SecurityPlayerPrefs.SetInt("FreeGift", 1);
		else
			SecurityPlayerPrefs.SetInt("FreeGift", 0);
	}
	
	public static bool IsFreeGift()
	{
		return m_bFreeGift;
	}

	/// <summary>
	/// Stored encrypted in memory but saved plain.
	/// </summary>
	public static void SetResultAdsCnt(int nCnt)
	{
		m_nResultAdsCnt = ZalneRen.EncryptionInt(nCnt); 
		SecurityPlayerPrefs.SetInt("ResultAdsCnt", nCnt);
	}
	public static int GetResultAdsCnt()
	{
		return ZalneRen.DecryptionInt(m_nResultAdsCnt);
	}
	public static int AddResultAdsCnt()
	{
		int nAdsCnt = GetResultAdsCnt() + 1;
		
		SetResultAdsCnt(nAdsCnt);
		
		return nAdsCnt;
	}
	
	public static void SetNextAdsTime(long lTime)
	{
		m_lNextAdsTime = lTime;
		SecurityPlayerPrefs.SetLong("NextAdsTime", m_lNextAdsTime);
	}
	
	/// <summary>
	/// Sets the next ad time to the current UTC ticks plus 300 seconds converted with
	/// WelteLio.Convert.Second2Ticks, and saves it.
	/// </summary>
	public static long AddNextAdsTime()
	{
		m_lNextAdsTime = System.DateTime.UtcNow.Ticks + WelteLio.Convert.Second2Ticks(300);
		SecurityPlayerPrefs.SetLong("NextAdsTime", m_lNextAdsTime);
		return m_lNextAdsTime;
	}
	
	public static long GetNextAdsTime()
	{
		return m_lNextAdsTime;
	}
	
	public static void SetPlayAppCnt(int nCnt)
	{
		m_nPlayAppCnt = nCnt; 
		SecurityPlayerPrefs.SetInt("PlayAppCnt", m_nPlayAppCnt);
	}
	
	public static int GetPlayAppCnt()
	{
		return m_nPlayAppCnt;
	}
	
	/// <summary>
	/// Increments the plain count and saves it through SetPlayAppCnt.
	/// </summary>
	public static int AddPlayAppCnt()
	{
		int nPlayAppCnt = GetPlayAppCnt() +1;

		SetPlayAppCnt (nPlayAppCnt);
		
		return nPlayAppCnt;
	}
	
	
	public static void SetGameOverTipStep(int nStep)
	{
		m_nGameOverTipStep = nStep;
		SecurityPlayerPrefs.SetInt("GameOverTipStep", m_nGameOverTipStep);
	}
	
	public static int GetGameOverTipStep()
	{
		return m_nGameOverTipStep;
	}
	
	public static int AddGameOverTipStep()
	{
		int nStep = GetGameOverTipStep() + 1;
		
		SetGameOverTipStep(nStep);
		
		return nStep;
	}
	
	public static void SetReviewStat(int nStat)
	{
		m_nReviewStat = nStat;
		SecurityPlayerPrefs.SetInt("ReviewStat", m_nReviewStat);
	}
	
	public static int GetReviewStat()
	{
		return m_nReviewStat;
	}
	
	
	/// <summary>
	/// Sets the flag for any value, null included, so IsUserName only reports that SetUserName was
	/// called.
	/// </summary>
	public static void SetUserName(string strName)
	{
		m_strUserName = strName;
		m_bInitUserName = true;
	}
	
	public static string GetUserName()
	{
		return m_strUserName;
	}
	
	public static bool IsUserName()
	{
		return m_bInitUserName;
	}
	
	/// <summary>
	/// Type 0 and type 1 each select one flag and its key; any other type changes no field.
	/// </summary>
	public static void SetRewardPost(int nType, bool bReward)
	{	
		string strKey = string.Empty;
		int nReward = 0;
		
		if( bReward )
			nReward = 1;
			
		switch(nType)
		{
			case 0:
				strKey = "RewardPostFB";
				m_bIsRewardPostFB = bReward;
				break;
			case 1:
				strKey = "RewardPostTW";
				m_bIsRewardPostTW = bReward;
				break;
		}

		SecurityPlayerPrefs.SetInt(strKey, nReward);
	}
	
	/// <summary>
	/// Any type other than 0 or 1 returns false.
	/// </summary>
	public static bool IsRewardPost(int nType)
	{
		bool bReward = false;
		
		switch(nType)
		{
			case 0:
				bReward = m_bIsRewardPostFB;
				break;
			case 1:
				bReward = m_bIsRewardPostTW;
				break;
		}
		
		return bReward;
	}
	
	
	public static void SetDayCharacter(int nCharacterIdx)
	{		
		m_nDayCharacter = nCharacterIdx;
		SecurityPlayerPrefs.SetInt("DayCharacter", m_nDayCharacter);
	}
	
	public static int GetDayCharacter()
	{
		return m_nDayCharacter;
	}
		
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so the point is 300 to 500
	/// inclusive; it is not saved.
	/// </summary>
	public static int SetDayPoint()
	{
		m_nDayPoint= UnityEngine.Random.Range(300,501);
		return m_nDayPoint;
	}
	
	public static int GetDayPoint()
	{
		return m_nDayPoint;
	}

	// 게임오버 종류에 대한 부분 
	public static void SetGameOverType(int nType)
	{
		m_nGameOverType = nType;
	}
	
	public static int GetGameOverType()
	{
		return m_nGameOverType;
	}
	/// <summary>
	/// Stored with ZalneRen's float encryption, in memory only.
	/// </summary>
	public static void SetEventCoin(float fBonus)
	{
		m_fEventCoin = ZalneRen.EncryptionFloat(fBonus);
	}
	
	public static float GetEventCoin()
	{
		 return ZalneRen.DecryptionFloat(m_fEventCoin);
	}
}
