using UnityEngine;

/// <summary>
/// The four snack bonuses, in the order of the BlockBonusName texts.
/// </summary>
public enum BONUSTYPE { SPEED = 0, DAMPING = 1, START = 2, BOOST = 3 }

/// <summary>
/// Snack bonuses and the stock of eight food types they are bought with. Levels and counts are
/// encrypted in memory; the setters also save the plain value under "BlockBonusNNN" and
/// "BlockCntNN", the keys CLoadManager reads.
/// </summary>
public static class CBlockBonusInfo
{
	private static int[] m_nBlockBonusLevel;
	private static int[] m_nBlockCnt;

	/// <summary>
	/// Value per level, level 0 first, so the max level is the row length - 1. Speed and damping
	/// are stat points, start is score and boost is the fill rate in percent.
	/// </summary>
	private static int[][] m_nBlockBonusValue;

	/// <summary>
	/// Food types one level costs; each needs level + 1 of its type.
	/// </summary>
	private static int[][] m_nNeedBlockType;

	public static void InitBlockBonusInfo()
	{
		m_nBlockBonusLevel = new int[Config.GetBlockBonusCnt()];
		m_nBlockCnt = new int[8];
		for(int i = 0; i < m_nBlockBonusLevel.Length; i++)
		{
			m_nBlockBonusLevel[i] = ZalneRen.EncryptionInt(0);
		}
		for(int i = 0; i < m_nBlockCnt.Length; i++)
		{
			m_nBlockCnt[i] = ZalneRen.EncryptionInt(0);
		}

		m_nBlockBonusValue = new int[][] {
			new int[] { 0, 1, 2, 3, 4, 5 },
			new int[] { 0, 1, 2, 3, 4, 5 },
			new int[] { 0, 100, 200, 300, 400, 500 },
			new int[] { 0, 10, 20, 30, 40, 50 }
		};
		m_nNeedBlockType = new int[][] {
			new int[] { 0 },
			new int[] { 1, 2 },
			new int[] { 3, 4, 5 },
			new int[] { 6, 7, 0, 1 }
		};
	}

	public static void SetBlockBonusLevel(int nIndex, int nLv)
	{
		if(nIndex >= m_nBlockBonusLevel.Length)
		{
			return;
		}
		m_nBlockBonusLevel[nIndex] = ZalneRen.EncryptionInt(nLv);
		SecurityPlayerPrefs.SetInt("BlockBonus" + nIndex.ToString("000"), nLv);
	}

	public static int GetBlockBonusLevel(int nIndex)
	{
		if(nIndex >= m_nBlockBonusLevel.Length)
		{
			return 0;
		}
		return ZalneRen.DecryptionInt(m_nBlockBonusLevel[nIndex]);
	}

	public static int GetBlockBonusLevel(BONUSTYPE eType)
	{
		return GetBlockBonusLevel((int)eType);
	}

	public static int GetBlockMaxLevel(int nIndex)
	{
		return m_nBlockBonusValue[nIndex].Length - 1;
	}

	/// <summary>
	/// Returns false at the max level and leaves it as it is.
	/// </summary>
	public static bool UpgradeBlockBonusLevel(int nIndex)
	{
		int nLv = GetBlockBonusLevel(nIndex);
		if(nLv >= GetBlockMaxLevel(nIndex))
		{
			return false;
		}
		SetBlockBonusLevel(nIndex, nLv + 1);
		return true;
	}

	public static int GetBlockBonusValue(int nIndex, int nLv)
	{
		if(nLv >= m_nBlockBonusValue[nIndex].Length)
		{
			return 0;
		}
		return m_nBlockBonusValue[nIndex][nLv];
	}

	public static int GetBlockBonusNowValue(BONUSTYPE eType)
	{
		return GetBlockBonusValue((int)eType, GetBlockBonusLevel(eType));
	}

	public static int GetBlockBonusNeedBlockTypeCnt(int nIndex)
	{
		return m_nNeedBlockType[nIndex].Length;
	}

	/// <summary>
	/// A slot past the needed types names type 0, whose need is 0.
	/// </summary>
	public static int GetBlockBonusNeedBlockType(int nIndex, int nSlot)
	{
		if(nSlot >= m_nNeedBlockType[nIndex].Length)
		{
			return 0;
		}
		return m_nNeedBlockType[nIndex][nSlot];
	}

	/// <summary>
	/// Level 0 needs one of each type, level 4 needs five.
	/// </summary>
	public static int GetNeedBlockCnt(int nIndex, int nSlot, int nLv)
	{
		if(nSlot >= m_nNeedBlockType[nIndex].Length)
		{
			return 0;
		}
		return nLv + 1;
	}

	public static void SetBlockCnt(int nType, int nCnt)
	{
		if(nType >= m_nBlockCnt.Length)
		{
			return;
		}
		m_nBlockCnt[nType] = ZalneRen.EncryptionInt(nCnt);
		SecurityPlayerPrefs.SetInt("BlockCnt" + nType.ToString("00"), nCnt);
	}

	public static int GetBlockCnt(int nType)
	{
		if(nType >= m_nBlockCnt.Length)
		{
			return 0;
		}
		return ZalneRen.DecryptionInt(m_nBlockCnt[nType]);
	}

	public static int AddBlockCnt(int nType, int nCnt = 1)
	{
		int nTotal = GetBlockCnt(nType) + nCnt;
		SetBlockCnt(nType, nTotal);
		return nTotal;
	}

	/// <summary>
	/// Refuses when the stock is short and spends nothing.
	/// </summary>
	public static bool UseBlockCnt(int nType, int nCnt)
	{
		int nNowCnt = GetBlockCnt(nType);
		if(nNowCnt < nCnt)
		{
			return false;
		}
		SetBlockCnt(nType, nNowCnt - nCnt);
		return true;
	}
}
