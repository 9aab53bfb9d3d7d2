/*
 * Holds the game's tuning constants behind static getters: counts, level caps, prices, movement
 * stats, ad prices and build flags. Init rewrites the price, speed and damping fields through
 * ZalneRen's Encryption calls, and the matching getters run the Decryption call before computing.
 * Init therefore has to run before any of those getters. Prices grow linearly with level, and
 * speed and damping grow linearly from a default.
 */
using UnityEngine;

public static class Config
{
	private static bool m_bIsNeverDie;
	private static bool m_bIsLive = true;
	private static bool m_bIsAds = true;

	private static string m_strVer = "1.09.026";
	private static int m_nVer = 1090260;
	
	private static int m_nEventCnt = 1;
	
	private static int m_nCharactersCnt = 18;
	private static int m_nStagesCnt = 7;
	private static int m_nMaxMomDistanceLv = 10;
	private static int m_nMomDistanceLvPrice	= 120;
	
	private static int m_nMaxSpeedLv = 5;
	private static int m_nMaxDampingLv = 5;
	private static int m_nMaxOptionCnt = 5;
	private static int m_nLvPrice = 25;
	
	private static float m_fDefaultSpeed = 4.5f;
	private static float m_fSpeedValue = 0.3f;
	private static float m_fDefaultDamping = 4.0f;
	private static float m_fDampingValue = 0.4f;
	
	private static float m_fMaxCopCarSpeed = 6.0f;

	private static int m_nAdsPriceGood = 100;
	private static int m_nAdsPrice = 30; 

	private static int m_nBlockBonusCnt = 4;
		
	/// <summary>
	/// The plain counts are reset to their declared values, but the price and stat fields are
	/// converted in place, so each call converts their current values again.
	/// </summary>
	public static void Init()
	{
		m_nCharactersCnt = 18;
		m_nStagesCnt = 7;
		m_nMaxMomDistanceLv = 10;	
		
		m_nMaxSpeedLv = 5;
		m_nMaxDampingLv = 5;
		m_nMaxOptionCnt = 5;
		
		m_fMaxCopCarSpeed = 6.0f;			

		m_nAdsPriceGood = 100;
		m_nAdsPrice = 30; 

		m_nBlockBonusCnt = 4;
		
		m_nMomDistanceLvPrice = ZalneRen.EncryptionInt(m_nMomDistanceLvPrice);
		
		m_nLvPrice = ZalneRen.EncryptionInt(m_nLvPrice);
		
		m_fDefaultSpeed = ZalneRen.EncryptionFloat(m_fDefaultSpeed);
		m_fSpeedValue = ZalneRen.EncryptionFloat(m_fSpeedValue);
		m_fDefaultDamping = ZalneRen.EncryptionFloat(m_fDefaultDamping);
		m_fDampingValue = ZalneRen.EncryptionFloat(m_fDampingValue);
	}

	public static string GetVer()
	{
		return m_strVer;
	}
	
	public static int GetVerInt()
	{
		return m_nVer;
	}

	public static int GetEventCnt()
	{
		return m_nEventCnt;
	}

	public static int GetMaxCharacterCnt()
	{
		return m_nCharactersCnt;
	}
	
	public static int GetStagesCnt()
	{
		return m_nStagesCnt;
	}
	
	public static int GetMaxMomDistanceLv()
	{
		return m_nMaxMomDistanceLv;
	}
	
	/// <summary>
	/// The price is for the next level: with the base of 120, nLv 2 costs 120 * 3 = 360.
	/// </summary>
	public static int  GetMomDistanceLvPrice( int nLv )
	{
		int nPrice = ZalneRen.DecryptionInt(m_nMomDistanceLvPrice);
		return nPrice * (nLv + 1);
	}
		
	public static int GetMaxSpeedLv()
	{
		return m_nMaxSpeedLv;
	}
	
	public static int GetMaxDampingLv()
	{
		return m_nMaxDampingLv;
	}
	
	/// <summary>
	/// Each rebirth raises the price as one level does: base 25, nLv 3 and nRebirthCnt 1 cost 25 *
	/// 5 = 125.
	/// </summary>
	public static int GetLvPrice( int nLv, int nRebirthCnt )
	{
		int nPrice = ZalneRen.DecryptionInt(m_nLvPrice);
		return nPrice * (nLv + nRebirthCnt + 1);
	}
	
	/// <summary>
	/// Linear in the summed levels: nBaseValue 1 and nLv 2 give 4.5 + 0.3 * 3 = 5.4.
	/// </summary>
	public static float GetSpeedValue( int nBaseValue, int nLv )
	{
		float default_speed = ZalneRen.DecryptionFloat(m_fDefaultSpeed);
		float speed_val = ZalneRen.DecryptionFloat(m_fSpeedValue);
	
		float val = nBaseValue + nLv;
		return default_speed + (speed_val * val);
	}
	
	/// <summary>
	/// Same form as speed: a sum of 3 gives 4.0 + 0.4 * 3 = 5.2.
	/// </summary>
	public static float GetDampingValue( int nBaseValue, int nLv )
	{
		float default_damping = ZalneRen.DecryptionFloat(m_fDefaultDamping);
		float damping_val = ZalneRen.DecryptionFloat(m_fDampingValue);
	
		float val = nBaseValue + nLv;
		return default_damping + (damping_val * val);
	}
	
	public static float GetMaxCopCarSpeed()
	{
		return m_fMaxCopCarSpeed;
	}	
	
	public static int GetMaxOptionCnt()
	{
		return m_nMaxOptionCnt;
	}
	
	public static bool GetVerLive()
	{
		return m_bIsLive;
	}
	
	/// <summary>
	/// A live build always shows ads, so m_bIsAds only matters when m_bIsLive is false.
	/// </summary>
	public static bool GetIsAds()
	{
		if(m_bIsLive){
			return true;
		}

		return m_bIsAds;
	}
	
	/// <summary>
	/// Never-die is forced off in a live build, whatever m_bIsNeverDie holds.
	/// </summary>
	public static bool IsNeverDie()
	{
		if(m_bIsLive){
			return false;
		}

		return m_bIsNeverDie;	
	}
	
	public static int GetAdsPrice( bool bGood = false )
	{
		if(bGood){
			return m_nAdsPriceGood;
		}
		return m_nAdsPrice;
	}

	public static int GetBlockBonusCnt()
	{
		return m_nBlockBonusCnt;
	}
}
