/*
 * Holds the character roster and each character's progress in static arrays, with almost every
 * number passed through ZalneRen.EncryptionInt on write and ZalneRen.DecryptionInt on read. Init
 * must run before the roster, state and counter getters. It calls InitCharacterStateInfo, sizes
 * the roster, count, level-up count and stat arrays from Config.GetMaxCharacterCnt(), and fills
 * the experience and level-up value tables. It then writes each character's fixed stats, with
 * names looked up through zero-padded language keys. Saved progress comes in through
 * SetCharacterStateInfo, while the other Set methods also write the plain value to
 * SecurityPlayerPrefs under a key built from the index, and Upgrade and Add methods read,
 * increment and write back through those setters.
 */
using UnityEngine;
using WelteLio;

/// <summary>
/// Static roster entry for one character. Speed, damping, unlock price, again count and break count
/// hold values from ZalneRen.EncryptionInt, so read them through the CCharactersInfo
/// getters, never directly.
/// </summary>
public struct CharacterData
{
	public int m_nIndex;
	public string m_strName;
	public string m_strCharacter;
	
	public int m_nSpeed;
	public int m_nDamping;
	public int m_nUnlockPrice;
	
	public bool m_bSafeZone;
	public int m_nAgainCnt;
	public int m_nBreakCnt;
}
/// <summary>
/// Per-player progress for one character. The level and rebirth fields and every m_nOption slot
/// hold encrypted values; m_bIsLock is plain.
/// </summary>
public struct CharacterStateInfo
{
	public int m_nIndex;
	public bool m_bIsLock;
	public int m_nSpeedLv;
	public int m_nDampingLv;
	public int m_nRebirthCnt;
	public int[] m_nOption;
}
	
public class CCharactersInfo : MonoBehaviour {

	/// <summary>
	/// SPEED and DAMPING are the level-up stat slots; NORMAL, RARE and SUPER_RARE are the tiers,
	/// the second index of m_nLevelUpValue.
	/// </summary>
	public enum LEVELUP_TYPE { SPEED = 0, DAMPING = 1, NORMAL = 0, RARE = 1, SUPER_RARE = 2 }

	/// <summary>
	/// Roster built by Init and indexed by character number; GetCharacterData reads it with no
	/// bounds check.
	/// </summary>
	public static CharacterData[] m_arrCharacterData;
	/// <summary>
	/// Replaced as a whole by InitCharacterStateInfo, so calling Init after progress is loaded
	/// discards that progress.
	/// </summary>
	public static CharacterStateInfo[] m_arrCharacterStateInfo;
	
	/// <summary>
	/// Encrypted per-character count, saved under "GetCharacterCnt" followed by the unpadded index.
	/// </summary>
	public static int[] m_nGetCharacterCnt;
	
	/// <summary>
	/// Encrypted experience needed per level; its length of 5 is also what GetMaxCharacterLevel
	/// reports.
	/// </summary>
	public static int[] m_nCharacterExp = new int[5];
	
	/// <summary>
	/// Encrypted per-character level-up counter, zero until set.
	/// </summary>
	public static int[] m_nCharacterLevelUpCnt;
	/// <summary>
	/// Three rows, matched against CUICommon.Item values in Init, each holding three tier values
	/// indexed by LEVELUP_TYPE.NORMAL, RARE and SUPER_RARE.
	/// </summary>
	public static int[][] m_nLevelUpValue = new int[3][];
	/// <summary>
	/// Per character, three encrypted stat slots that Init leaves at raw zero.
	/// </summary>
	public static int[][] m_nLevelUpStats;
	
	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	public static void Init()
	{
		InitCharacterStateInfo();
		
		// Init fills 18 entries, indices 0 to 17, so Config.GetMaxCharacterCnt() must be at least
		// 18 or the assignments below go out of bounds.
		m_arrCharacterData = new CharacterData[Config.GetMaxCharacterCnt()];
		m_arrCharacterData.Initialize();
		
		m_nCharacterExp.Initialize();
		// Per-level requirements run 3, 5, 7, 10, 15 for levels 0 to 4; GetCharacterTotalExp sums
		// them.
		m_nCharacterExp[0] = ZalneRen.EncryptionInt(3);
		m_nCharacterExp[1] = ZalneRen.EncryptionInt(5);
		m_nCharacterExp[2] = ZalneRen.EncryptionInt(7);
		m_nCharacterExp[3] = ZalneRen.EncryptionInt(10);
		m_nCharacterExp[4] = ZalneRen.EncryptionInt(15);
		
		
		m_nGetCharacterCnt = new int[Config.GetMaxCharacterCnt()];
		m_nGetCharacterCnt.Initialize();
		
		m_nCharacterLevelUpCnt = new int[Config.GetMaxCharacterCnt()];
		m_nCharacterLevelUpCnt.Initialize();
		
		// Each row index is matched against the CUICommon.Item values; a row that matches no case
		// keeps its three raw zeros.
		for( int i=0; i<m_nLevelUpValue.Length; ++i)
		{ 
			m_nLevelUpValue[i] = new int[3]; 
			
			switch(i)
			{
				// Speed and damping rows grant 1, 2 or 3 by tier, while the unlock row holds 30,
				// 80 or 150.
				case (int)CUICommon.Item.SPEED:
				case (int)CUICommon.Item.DAMPING:
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.NORMAL] = ZalneRen.EncryptionInt(1); 
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.RARE] = ZalneRen.EncryptionInt(2); 
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.SUPER_RARE] = ZalneRen.EncryptionInt(3); 
					break; 
				case (int)CUICommon.Item.UNLOCK:
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.NORMAL] = ZalneRen.EncryptionInt(30); 
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.RARE] = ZalneRen.EncryptionInt(80); 
					m_nLevelUpValue[i][(int)LEVELUP_TYPE.SUPER_RARE] = ZalneRen.EncryptionInt(150); 
					break; 
			}
		}
		
		
		m_nLevelUpStats = new int[Config.GetMaxCharacterCnt()][];
		for( int i=0; i<m_nLevelUpStats.Length; ++i)
		{ 
			m_nLevelUpStats[i] = new int[3]; 
			m_nLevelUpStats[i].Initialize();
		}
		
		// j is the roster slot; each block builds its language keys from j padded to four digits,
		// so j = 3 looks up "charactername_0003" and "charactercontent_0003".
		int j = 0;
		
		string strKey = "charactername_" + j.ToString("0000");
		string strName = CLanguageManager.GetLanguage(strKey);
		strKey = "charactercontent_" + j.ToString("0000");
		string strCharacter = CLanguageManager.GetLanguage(strKey);
		
		int nSpeed = 5;
		int nDamping = 5;
		int nUnlockPrice = 100;
		
		// Character 0 takes the SetCharactersData defaults: no safe zone, and zero again and break
		// counts.
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 5;
		nDamping = 5;
		nUnlockPrice = 100;
		
		bool bSafeZone = true;
		
		// Only character 1 is built with bSafeZone true, so GetCharacterOption(1, 2) returns 1 and
		// every other character returns 0 for option 2.
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone);
		
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 8;
		nDamping = 3;
		nUnlockPrice = 100;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 2;
		nDamping = 2;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		// Option 3 for this character reads 1, and character 5 below gets option 4 set to 1; every
		// other character gets 0 for both.
		int nAgainCnt = 1;
		int nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 5;
		nDamping = 7;
		nUnlockPrice = 100;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 4;
		nDamping = 4;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 1;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);

		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 5;
		nDamping = 5;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 6;
		nDamping = 6;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 5;
		nDamping = 6;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);
		
		nSpeed = 7;
		nDamping = 7;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 3;
		nDamping = 9;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 4;
		nDamping = 6;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 4;
		nDamping = 1;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 4;
		nDamping = 5;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 10;
		nDamping = 7;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 8;
		nDamping = 6;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 8;
		nDamping = 6;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		j++;
		
		strKey = "charactername_" + j.ToString("0000");
		strName = CLanguageManager.GetLanguage(strKey);;
		strKey = "charactercontent_" + j.ToString("0000");
		strCharacter = CLanguageManager.GetLanguage(strKey);

		nSpeed = 5;
		nDamping = 8;
		nUnlockPrice = 100;
		
		bSafeZone = false;
		
		nAgainCnt = 0;
		nBreakCnt = 0;
		
		m_arrCharacterData[j] = SetCharactersData(j, strName, strCharacter, nSpeed, nDamping, nUnlockPrice, bSafeZone, nAgainCnt, nBreakCnt);
		
		// If the array is longer than 18, the slots after index 17 keep default values: null
		// strings and raw zero numbers that were never encrypted.
		j++;
	}
	
	/// <summary>
	/// Returns the decrypted requirement for one level; any level at or past the table length
	/// returns the fixed 999999, and a negative level throws.
	/// </summary>
	public static int GetCharacterExp(int nLevel)
	{
		if( nLevel >= m_nCharacterExp.Length )
			return 999999;
		
		return ZalneRen.DecryptionInt( m_nCharacterExp[nLevel] );
	}
	
	/// <summary>
	/// Sums levels 0 through nLevel inclusive, so nLevel 2 gives 3 + 5 + 7 = 15, and nLevel 5 gives
	/// all 40 plus 999999 = 1000039.
	/// </summary>
	public static int GetCharacterTotalExp(int nLevel)
	{
		int nTotalExp = 0;
		
		for(int i=0; i<=nLevel; ++i)
		{
			nTotalExp += GetCharacterExp(i);
		}
		
		return nTotalExp;
	}
	
	/// <summary>
	/// Returns 5, which is one past the highest level with a real requirement.
	/// </summary>
	public static int GetMaxCharacterLevel()
	{
		return m_nCharacterExp.Length;
	}
	

	
	/// <summary>
	/// Builds every character with zero levels, unlocked, and a zeroed option array sized by
	/// Config.GetMaxOptionCnt().
	/// </summary>
	public static void InitCharacterStateInfo()
	{
		m_arrCharacterStateInfo = new CharacterStateInfo[Config.GetMaxCharacterCnt()];
		m_arrCharacterStateInfo.Initialize();

		for(int i=0; i<m_arrCharacterStateInfo.Length; ++i)
		{
			// Each entry gets its own option array; without this loop m_nOption stays null and the
			// option getters and setters throw.
			m_arrCharacterStateInfo[i].m_nOption = new int[Config.GetMaxOptionCnt()];
		}
	}
	
	/// <summary>
	/// Loads state from saved values without writing prefs back. Any nonzero bLock means locked.
	/// Only the upper bound is checked; a negative index throws.
	/// </summary>
	public static void SetCharacterStateInfo(int nIndex, int bLock , int nSpeedLv, int nDampingLv, int nRebirthCnt)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return;
		
		m_arrCharacterStateInfo[nIndex].m_nIndex = nIndex;
		
		if( bLock != 0 )
			m_arrCharacterStateInfo[nIndex].m_bIsLock = true;
		else
			m_arrCharacterStateInfo[nIndex].m_bIsLock = false;
		
		// Plain saved values are encrypted here so memory holds the same form the individual
		// setters store.
		m_arrCharacterStateInfo[nIndex].m_nSpeedLv = ZalneRen.EncryptionInt(nSpeedLv);
		m_arrCharacterStateInfo[nIndex].m_nDampingLv = ZalneRen.EncryptionInt(nDampingLv);
		m_arrCharacterStateInfo[nIndex].m_nRebirthCnt = ZalneRen.EncryptionInt(nRebirthCnt);

	}
	
	
	/// <summary>
	/// Saves 1 or 0 under "CharacterLock" plus the four-digit index, so index 7 writes
	/// "CharacterLock0007".
	/// </summary>
	public static void SetCharacterStateInfoLock(int nIndex, bool bLock)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return;
		
		m_arrCharacterStateInfo[nIndex].m_bIsLock = bLock;
		
		string strName = "CharacterLock" + nIndex.ToString("0000");
		int nLock = 0;
		if( bLock == true )
			nLock = 1;
		
		SecurityPlayerPrefs.SetInt( strName , nLock);
	}
	
	/// <summary>
	/// An index past the array reports locked, and character 0 always reports unlocked whatever its
	/// stored flag says.
	/// </summary>
	public static bool GetCharacterStateInfoLock(int nIndex)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return true;
		
		if( nIndex == 0 )
			return false;
		
		return m_arrCharacterStateInfo[nIndex].m_bIsLock;
	}
	
	/// <summary>
	/// Stores encrypted in memory and plain in prefs under "CharacterSpeedLv" plus the four-digit
	/// index.
	/// </summary>
	public static void SetCharacterStateInfoSpeedLv(int nIndex, int nSpeedLv)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return;
		
		m_arrCharacterStateInfo[nIndex].m_nSpeedLv = ZalneRen.EncryptionInt(nSpeedLv);
		
		string strName = "CharacterSpeedLv" + nIndex.ToString("0000");
		SecurityPlayerPrefs.SetInt( strName , nSpeedLv);
	}
	
	public static int GetCharacterStateInfoSpeedLv(int nIndex)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return 0;
		
		return ZalneRen.DecryptionInt(m_arrCharacterStateInfo[nIndex].m_nSpeedLv);
	}
	
	/// <summary>
	/// Reads the level, stops at Config.GetMaxSpeedLv() and returns false without writing,
	/// otherwise saves level + 1. With a cap of 10, level 9 becomes 10 and returns true, and the
	/// next call returns false.
	/// </summary>
	public static bool UpgradeCharacterStateInfoSpeedLv(int nIndex)
	{
		int nLv = GetCharacterStateInfoSpeedLv(nIndex);
		
		if( nLv >= Config.GetMaxSpeedLv() )
			return false;
		
		SetCharacterStateInfoSpeedLv(nIndex, nLv+1);
		
		return true;
	}
	
	/// <summary>
	/// Same pattern as the speed setter, under the "CharacterDampingLv" key prefix.
	/// </summary>
	public static void SetCharacterStateInfoDampingLv(int nIndex, int nDampingLv)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return;
		
		m_arrCharacterStateInfo[nIndex].m_nDampingLv = ZalneRen.EncryptionInt(nDampingLv);
		
		string strName = "CharacterDampingLv" + nIndex.ToString("0000");
		SecurityPlayerPrefs.SetInt( strName , nDampingLv);
	}
	
	public static int GetCharacterStateInfoDampingLv(int nIndex)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return 0;
		
		return ZalneRen.DecryptionInt(m_arrCharacterStateInfo[nIndex].m_nDampingLv);
	}
	
	/// <summary>
	/// Same as the speed upgrade, capped by Config.GetMaxDampingLv().
	/// </summary>
	public static bool UpgradeCharacterStateInfoDampingLv(int nIndex)
	{
		int nLv = GetCharacterStateInfoDampingLv(nIndex);
		
		if( nLv >= Config.GetMaxDampingLv() )
			return false;
		
		SetCharacterStateInfoDampingLv(nIndex, nLv+1);
		
		return true;
	}

	/// <summary>
	/// Saves the count given, without the zero-to-one remapping the getter applies.
	/// </summary>
	public static void SetCharacterStateInfoRebirthCnt(int nIndex, int nRebirthCnt)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return;
		
		m_arrCharacterStateInfo[nIndex].m_nRebirthCnt = ZalneRen.EncryptionInt(nRebirthCnt);
		
		string strName = "CharacterRebirthCnt" + nIndex.ToString("0000");
		SecurityPlayerPrefs.SetInt( strName , nRebirthCnt);
	}
	
	/// <summary>
	/// A stored zero reads as 1 for every character except index 0, so only character 0 can report
	/// zero rebirths.
	/// </summary>
	public static int GetCharacterStateInfoRebirthCnt(int nIndex)
	{
		if( nIndex >= m_arrCharacterStateInfo.Length )
			return 0;
		
		int nRebirthCnt = ZalneRen.DecryptionInt(m_arrCharacterStateInfo[nIndex].m_nRebirthCnt);
		
		if( nIndex != 0 && nRebirthCnt == 0)
			nRebirthCnt = 1;
		
		return nRebirthCnt;
	}
	
	/// <summary>
	/// Has no cap and always returns true; because of the getter's remap, a non-zero character with
	/// stored 0 reads 1 and is saved as 2.
	/// </summary>
	public static bool UpgradeCharacterStateInfoRebirthCnt(int nIndex)
	{
		int nRebirthCnt = GetCharacterStateInfoRebirthCnt(nIndex);
		
		SetCharacterStateInfoRebirthCnt(nIndex, nRebirthCnt+1);
		
		return true;
	}
	
	/// <summary>
	/// An index past the array falls back to character 0 rather than returning, and nOptionIndex is
	/// not checked, so it must be below Config.GetMaxOptionCnt(); character 4 option 3 saves under
	/// "CharacterOption0004_003".
	/// </summary>
	public static void SetCharacterStateInfoOption(int nIndex, int nOptionIndex , int nValue)
	{
		int nCharacter = nIndex;
		
		if( nCharacter >= m_arrCharacterStateInfo.Length )
			nCharacter = 0;
		
		m_arrCharacterStateInfo[nCharacter].m_nOption[nOptionIndex] = ZalneRen.EncryptionInt(nValue);
		
		string strName = "CharacterOption" + nCharacter.ToString("0000") + "_" + nOptionIndex.ToString("000");
		SecurityPlayerPrefs.SetInt( strName , nValue);
	}
	
	/// <summary>
	/// Both indices are clamped to 0 when too large. The method then returns the larger of the
	/// roster's built-in option value and the stored value, so a stored value can raise the result
	/// but never lower it; for character 3 option 3, built-in 1 and stored 0 give 1.
	/// </summary>
	public static int GetCharacterStateInfoOption(int nIndex, int nOptionIndex)
	{
		int nCharacter = nIndex;
		
		if( nCharacter >= m_arrCharacterStateInfo.Length )
			nCharacter = 0;
		
		int nOption = nOptionIndex;
		
		if( nOption >= m_arrCharacterStateInfo[nCharacter].m_nOption.Length)
			nOption = 0;
		
		int nValue = GetCharacterOption(nCharacter, nOption);
		
		int nDecryption = ZalneRen.DecryptionInt(m_arrCharacterStateInfo[nCharacter].m_nOption[nOption]);
		
		if( nValue > nDecryption )
			return nValue;
		else
			return nDecryption;
	}
	
	/// <summary>
	/// Numeric inputs are encrypted before storing, while the strings and bSafeZone stay plain.
	/// </summary>
	private static CharacterData SetCharactersData(int nIndex, string strName, 
		                                           string strCharacter, 
		                                           int nSpeed, 
		                                           int nDamping, 
		                                           int nUnlockPrice, 
		                                           bool bSafeZone = false, 
		                                           int nAgainCnt = 0, 
		                                           int nBreakCnt = 0) 
	{
		CharacterData data;
		
		data.m_nIndex = nIndex;
		
		data.m_strName = strName;
		data.m_strCharacter = strCharacter;

		data.m_nSpeed = ZalneRen.EncryptionInt(nSpeed);
		data.m_nDamping = ZalneRen.EncryptionInt(nDamping);
		data.m_nUnlockPrice = ZalneRen.EncryptionInt(nUnlockPrice);

		data.m_bSafeZone = bSafeZone;
		data.m_nAgainCnt = ZalneRen.EncryptionInt(nAgainCnt);
		data.m_nBreakCnt = ZalneRen.EncryptionInt(nBreakCnt);
		
		return data;
	}
	
	/// <summary>
	/// No bounds check, so an out-of-range index throws; the name, content, speed, damping and
	/// unlock price getters all go through here.
	/// </summary>
	public static CharacterData GetCharacterData(int nIndex)
	{
		return m_arrCharacterData[nIndex];
	}
	
	public static string GetCharacterName(int nIndex)
	{
		return GetCharacterData(nIndex).m_strName;
	}
	
	public static string GetCharacterContent(int nIndex)
	{
		return GetCharacterData(nIndex).m_strCharacter;
	}

	public static int GetCharacterSpeed(int nIndex)
	{
		return ZalneRen.DecryptionInt(GetCharacterData(nIndex).m_nSpeed);
	}
	
	public static int GetCharacterDamping(int nIndex)
	{
		return ZalneRen.DecryptionInt(GetCharacterData(nIndex).m_nDamping);
	}
	
	public static int GetCharacterUnlockPrice(int nIndex)
	{
		return ZalneRen.DecryptionInt(GetCharacterData(nIndex).m_nUnlockPrice);
	}
	
	/// <summary>
	/// Options 0 and 1, and any index above 4, give 0. Option 2 gives 1 for a safe-zone character,
	/// and 3 and 4 decrypt the again and break counts; nIndex is not bounds-checked.
	/// </summary>
	public static int GetCharacterOption(int nIndex, int nOptionIndex)
	{
		int nValue = 0;
		
		switch(nOptionIndex)
		{
			case 0:
			case 1:
				nValue = 0;
				break;
			case 2:
				if( m_arrCharacterData[nIndex].m_bSafeZone )
					nValue = 1;
				break;
			case 3:
				nValue = ZalneRen.DecryptionInt(m_arrCharacterData[nIndex].m_nAgainCnt);
				break;
			case 4:
				nValue = ZalneRen.DecryptionInt(m_arrCharacterData[nIndex].m_nBreakCnt);
				break;
		}

		return nValue;
	}
	
	/// <summary>
	/// The pref key uses the unpadded index, such as "GetCharacterCnt12", unlike the four-digit
	/// keys of the state setters.
	/// </summary>
	public static void SetGetCharacterCnt(int nIndex, int nCnt)
	{
		if( nIndex >= m_nGetCharacterCnt.Length )
			return;
		
		m_nGetCharacterCnt[nIndex] = ZalneRen.EncryptionInt(nCnt);
		
		string strKey = "GetCharacterCnt" + nIndex.ToString();
		SecurityPlayerPrefs.SetInt(strKey , nCnt);
	}
	
	public static int GetGetCharacterCnt(int nIndex)
	{
		if( nIndex >= m_nGetCharacterCnt.Length )
			return 0;
		
		return ZalneRen.DecryptionInt(m_nGetCharacterCnt[nIndex]);
	}
	
	/// <summary>
	/// Returns the new count after saving it through SetGetCharacterCnt.
	/// </summary>
	public static int AddGetCharacterCnt(int nIndex)
	{
		int nCnt = GetGetCharacterCnt(nIndex) + 1;
		
		SetGetCharacterCnt(nIndex, nCnt);
		
		return nCnt;
	}
	
	/// <summary>
	/// Checks only the upper bounds and returns 0 past them; the UNLOCK row at tier SUPER_RARE
	/// returns 150.
	/// </summary>
	public static int GetLevelUpValue(int nIndex, int nType)
	{
		if( nIndex >= m_nLevelUpValue.Length )
			return 0;
		
		if( nType >= m_nLevelUpValue[nIndex].Length )
			return 0;
		
		return ZalneRen.DecryptionInt(m_nLevelUpValue[nIndex][nType]);
	}
	
	public static void SetCharacterLevelUpCnt(int nIndex, int nCnt)
	{
		if( nIndex >= m_nCharacterLevelUpCnt.Length )
			return;
		
		m_nCharacterLevelUpCnt[nIndex] = ZalneRen.EncryptionInt(nCnt);
		
		string strKey = "CharacterLevelUpCnt" + nIndex.ToString();
		SecurityPlayerPrefs.SetInt(strKey , nCnt);
	}
	
	/// <summary>
	/// An index past the array returns 99999.
	/// </summary>
	public static int GetCharacterLevelUpCnt(int nIndex)
	{
		if( nIndex >= m_nCharacterLevelUpCnt.Length )
			return 99999;
		
		return ZalneRen.DecryptionInt(m_nCharacterLevelUpCnt[nIndex]);
	}
	
	/// <summary>
	/// Checks the bound before reading, so an out-of-range index returns 99999 and saves nothing.
	/// </summary>
	public static int AddCharacterLevelUpCnt(int nIndex)
	{
		if( nIndex >= m_nCharacterLevelUpCnt.Length )
			return 99999;
		
		int nCnt = GetCharacterLevelUpCnt(nIndex) + 1;
		
		
		SetCharacterLevelUpCnt(nIndex, nCnt);
		
		return nCnt;
	}
	
	/// <summary>
	/// The key joins a four-digit index and a two-digit type, so index 2 type 1 writes
	/// "LevelUpStats000201".
	/// </summary>
	public static void SetLevelUpStats(int nIndex, int nType, int nValue)
	{
		if( nIndex >= m_nLevelUpStats.Length )
			return;
		
		if( nType >= m_nLevelUpStats[nIndex].Length )
			return;
		
		m_nLevelUpStats[nIndex][nType] = ZalneRen.EncryptionInt(nValue);
		
		string strKey = "LevelUpStats" + nIndex.ToString("0000") + nType.ToString("00");
		SecurityPlayerPrefs.SetInt(strKey , nValue);
	}
	
	/// <summary>
	/// Returns -1 for a bad character index and -2 for a bad type; AddLevelUpStats treats any
	/// negative result as one of these codes.
	/// </summary>
	public static int GetLevelUpStats(int nIndex, int nType)
	{
		if( nIndex >= m_nLevelUpStats.Length )
			return -1;
		
		if( nType >= m_nLevelUpStats[nIndex].Length )
			return -2;
		
		return ZalneRen.DecryptionInt(m_nLevelUpStats[nIndex][nType]);
	}
	
	/// <summary>
	/// Any negative read is returned unchanged without writing; otherwise nValue is added and the
	/// sum is saved.
	/// </summary>
	public static int AddLevelUpStats(int nIndex, int nType, int nValue)
	{
		int nStat = GetLevelUpStats(nIndex, nType);
		
		if( nStat < 0 )
			return nStat;

		
		nStat += nValue;
		
		SetLevelUpStats(nIndex, nType, nStat);
		
		
		return nStat;
	}
	
	/// <summary>
	/// Returns 3 for any in-range index after Init, and -1 past the end.
	/// </summary>
	public static int GetLevelUpStatsTypeLength(int nIndex)
	{
		if( nIndex >= m_nLevelUpStats.Length )
			return -1;
		
		return m_nLevelUpStats[nIndex].Length;
	}
	
}
