using UnityEngine;

/// <summary>
/// The eight achievements of the GameAchievement texts: EASY plays, EASY points, NORMAL plays,
/// NORMAL points, plays as today's character, video ads, coins gained and large coins. Values and
/// levels are encrypted in memory; the setters also save the plain value under
/// "AchievementValueNNN" and "AchievementLevelNNN", the keys CLoadManager reads.
/// </summary>
public static class CAchievementsInfo
{
	public enum ACHIEVEMENT_TYPE { COIN = 6 }
	public enum NAME { GET_TEN_GOLD = 7 }
	/// <summary>
	/// The next target past the last level.
	/// </summary>
	public enum TYPE_VALUE { MAX_VALUE = 999999999 }

	private static int[] m_nValue;
	private static int[] m_nLevel;

	/// <summary>
	/// Target per level; the row length is the max level.
	/// </summary>
	private static int[][] m_nTarget;

	/// <summary>
	/// Snacks a reached target pays: the food type is the achievement's index, and this many.
	/// </summary>
	private static int[] m_nRewardValue;

	public static void InitAchievementData()
	{
		m_nValue = new int[8];
		m_nLevel = new int[8];
		for(int i = 0; i < m_nValue.Length; i++)
		{
			m_nValue[i] = ZalneRen.EncryptionInt(0);
			m_nLevel[i] = ZalneRen.EncryptionInt(0);
		}

		m_nTarget = new int[][] {
			new int[] { 10, 30, 100, 300, 1000 },
			new int[] { 10000, 50000, 100000, 500000, 1000000 },
			new int[] { 10, 30, 100, 300, 1000 },
			new int[] { 10000, 50000, 100000, 500000, 1000000 },
			new int[] { 5, 10, 30, 50, 100 },
			new int[] { 5, 10, 30, 50, 100 },
			new int[] { 1000, 5000, 10000, 50000, 100000 },
			new int[] { 10, 50, 100, 500, 1000 }
		};
		m_nRewardValue = new int[] { 1, 2, 1, 2, 1, 2, 2, 1 };
	}

	public static void SetAchievementValue(int nIndex, int nValue)
	{
		if(nIndex >= m_nValue.Length)
		{
			return;
		}
		m_nValue[nIndex] = ZalneRen.EncryptionInt(nValue);
		SecurityPlayerPrefs.SetInt("AchievementValue" + nIndex.ToString("000"), nValue);
	}

	public static int GetAchievementValue(int nIndex)
	{
		if(nIndex >= m_nValue.Length)
		{
			return 0;
		}
		return ZalneRen.DecryptionInt(m_nValue[nIndex]);
	}

	public static int AddAchievementValue(int nIndex, int nValue)
	{
		int nTotal = GetAchievementValue(nIndex) + nValue;
		SetAchievementValue(nIndex, nTotal);
		return nTotal;
	}

	public static void SetAchievementLevel(int nIndex, int nLevel)
	{
		if(nIndex >= m_nLevel.Length)
		{
			return;
		}
		m_nLevel[nIndex] = ZalneRen.EncryptionInt(nLevel);
		SecurityPlayerPrefs.SetInt("AchievementLevel" + nIndex.ToString("000"), nLevel);
	}

	public static int GetAchievementLevel(int nIndex)
	{
		if(nIndex >= m_nLevel.Length)
		{
			return 0;
		}
		return ZalneRen.DecryptionInt(m_nLevel[nIndex]);
	}

	public static int GetDataMaxLevel(int nIndex)
	{
		return m_nTarget[nIndex].Length;
	}

	/// <summary>
	/// The target of the current level, or MAX_VALUE past the last one.
	/// </summary>
	public static int GetDataAchievementNextValue(int nIndex)
	{
		int nLevel = GetAchievementLevel(nIndex);
		if(nLevel >= GetDataMaxLevel(nIndex))
		{
			return (int)TYPE_VALUE.MAX_VALUE;
		}
		return m_nTarget[nIndex][nLevel];
	}

	/// <summary>
	/// The achievement's text with {0} filled by the next target, or by the last level's target
	/// past the last level.
	/// </summary>
	public static string GetDataComment(int nIndex)
	{
		string strKey = "GameAchievement" + nIndex.ToString("000");
		int nLevel = System.Math.Min(GetAchievementLevel(nIndex), GetDataMaxLevel(nIndex) - 1);
		return string.Format(CLanguageManager.GetLanguage(strKey), m_nTarget[nIndex][nLevel]);
	}

	public static int GetDataRewardType(int nIndex)
	{
		return nIndex;
	}

	public static int GetDataRewardValue(int nIndex)
	{
		return m_nRewardValue[nIndex];
	}
}
