using UnityEngine;

// BlockBonus
public class CUIBlockManager : MonoBehaviour
{
	public UILabel m_uiLabelPage;
	public UILabel m_uiLabelHelp;
	private int m_nPage;
	private int m_nTotalPage;
	
	public UILabel[] m_uiLabelName = new UILabel[4];
	public UILabel[] m_uiLabelExplain = new UILabel[4];
	//! 업그레이드에 필요한 먹이 종류 갯수
	//! 현재 먹이의 종류가 최대 8개이고 처리할 아이콘 리스트 개수는 최대 16개
	//! 최대 4가지 종류의 먹이 갯수(최대) 16개 표시 가능
	//! 2중 배열은 Unity에서 지원하지 않음
	public GameObject[] m_goFoodCnt = new GameObject[16];
	///// CFoodCnt_00
	///// CFoodCnt_01
	///// CFoodCnt_02   - 업그레이드에 필요한 먹이 종류가 1가지일 경우
	///// CFoodCnt_03   - 하나만 표시
	///// CFoodCnt_04
	///// CFoodCnt_05
	///// CFoodCnt_06	- 업그레이드에 필요한 먹이 종류가 4가지일 경우
	///// CFoodCnt_07	- Level 이미지를 간신히 피한 4개의 먹이 이미지 모두 표시해줌
	///// ------------------------
	///// CFoodCnt_08
	///// CFoodCnt_09
	///// CFoodCnt_10
	///// CFoodCnt[11]
	///// CFoodCnt_12
	///// CFoodCnt_13
	///// CFoodCnt_14
	///// CFoodCnt_15
	
	public UILabel[] m_uiLabelBlockValue = new UILabel[4];
	public UILabel[] m_uiLabelCount = new UILabel[8];
	
	public GameObject[] m_goBlockBonus = new GameObject[4];
	
	// 4개의 업그레이드 버튼 Blue or Gray 컬러 처리
	public GameObject[] m_goBtnBlockUpgrade = new GameObject[4];
	public UISprite[] m_uiSpriteBtnBG = new UISprite[4];
	
	//! Use this for initialization
	void Start ()
	{
	}
	
	public void Show(int nPage = 0)
	{
		m_uiLabelHelp.text = CLanguageManager.GetLanguage("Help");
		
		// Last page index, zero-based, with four bonuses per page, e.g. 9 bonuses give pages 0 to
		// 2.
		m_nTotalPage = (Config.GetBlockBonusCnt() - 1) / 4;
		
		m_nPage = nPage;
		// page번호를 표시해주고
		m_uiLabelPage.text = (m_nPage + 1).ToString() + " / " + (m_nTotalPage + 1).ToString();
		
		UpdateBlockCount();
		int nBlockBonusIndex = 0;
		for(int i = 0; i < m_uiLabelName.Length; ++i)
		{
			nBlockBonusIndex = (nPage * 4) + i;
			Debug.Log("BlockManagerManager : " + nBlockBonusIndex);
			// Slots past the last bonus on the final page are hidden.
			if(nBlockBonusIndex >= Config.GetBlockBonusCnt())
			{
				if(m_goBlockBonus[i].activeSelf)
				{
					m_goBlockBonus[i].SetActive(false);
				}
				continue;
			}
			else
			{
				if(m_goBlockBonus[i].activeSelf == false)
				{
					m_goBlockBonus[i].SetActive(true);
				}
				UpdateBonusContent(i, nBlockBonusIndex);
			}
		}
	}
	
	//! 블록 개수를 각각 해당 오브젝트에 설정
	void UpdateBlockCount()
	{
		for(int i = 0; i < 8; ++i)
		{
			m_uiLabelCount[i].text = CBlockBonusInfo.GetBlockCnt(i).ToString();
		}
	}
	
	//! 블록 내용 설정
	void UpdateBonusContent(int nBoardIndex, int nIndex)
	{
		// 보드 설명 설정
		string strKey = "BlockBonusName" + nIndex.ToString("000");
		m_uiLabelName[nBoardIndex].text = CLanguageManager.GetLanguage(strKey);
		strKey = "BlockBonusExplain" + nIndex.ToString("000");
		m_uiLabelExplain[nBoardIndex].text = CLanguageManager.GetLanguage(strKey);
		
		int nLv = CBlockBonusInfo.GetBlockBonusLevel(nIndex);
		
		int nValue = 0;
		int nNextValue = 0;
		// 보드 보너스 표시(스피드는 % 로 표시해준다.)
		if(nIndex == 3)
		{
			// At max level only the final value shows and the upgrade button is hidden.
			if(nLv >= CBlockBonusInfo.GetBlockMaxLevel(nIndex))
			{
				nValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, CBlockBonusInfo.GetBlockMaxLevel(nIndex));
				m_uiLabelBlockValue[nBoardIndex].text = nValue.ToString() + "%";
				
				if(m_goBtnBlockUpgrade[nBoardIndex].activeSelf)
				{
					m_goBtnBlockUpgrade[nBoardIndex].SetActive(false);
				}
			}
			else
			{
				nValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, nLv);
				nNextValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, nLv + 1);
				m_uiLabelBlockValue[nBoardIndex].text = nValue.ToString() + "%" + " -> " + nNextValue.ToString() + "%"; 
				
				if(m_goBtnBlockUpgrade[nBoardIndex].activeSelf == false)
				{
					m_goBtnBlockUpgrade[nBoardIndex].SetActive(true);
				}
			}
		}
		else
		{
			if(nLv >= CBlockBonusInfo.GetBlockMaxLevel(nIndex))
			{
				nValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, CBlockBonusInfo.GetBlockMaxLevel(nIndex));
				m_uiLabelBlockValue[nBoardIndex].text = nValue.ToString();
				
				if(m_goBtnBlockUpgrade[nBoardIndex].activeSelf)
				{
					m_goBtnBlockUpgrade[nBoardIndex].SetActive(false);
				}
			}
			else
			{
				nValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, nLv);
				nNextValue = CBlockBonusInfo.GetBlockBonusValue(nIndex, nLv + 1);
				m_uiLabelBlockValue[nBoardIndex].text = nValue.ToString() + " -> " + nNextValue.ToString();
				
				if(m_goBtnBlockUpgrade[nBoardIndex].activeSelf == false)
				{
					m_goBtnBlockUpgrade[nBoardIndex].SetActive(true);
				}
			}
		}
		
		////! 요구사항 먹이 표시
		//! Bonus 클래스에서 필요한 종류와 업그레이드 개수를 가져옴
		int nNeedCnt = 0;								// 먹이 개수
		int nCurCnt = 0;
		int nBlockType = 0;
		int nFoodCntIndex = 0;
		for(int i = 0; i < 4; ++i)
		{
			// Each board uses four food slots, so board 2 uses slots 8 to 11.
			nFoodCntIndex = (nBoardIndex * 4) + i;
			if(i >= CBlockBonusInfo.GetBlockBonusNeedBlockTypeCnt(nIndex))
			{
				if(m_goFoodCnt[nFoodCntIndex].activeSelf)
				{
					m_goFoodCnt[nFoodCntIndex].SetActive(false);
				}
				continue;
			}
			
			if(m_goFoodCnt[nFoodCntIndex].activeSelf == false)
			{
				m_goFoodCnt[nFoodCntIndex].SetActive(true);
			}
			
			//! 필요한 먹이 종류를 표시
			nBlockType = CBlockBonusInfo.GetBlockBonusNeedBlockType(nIndex, i);
			m_goFoodCnt[nFoodCntIndex].GetComponentInChildren<UISprite>().spriteName = "icon_food" + nBlockType.ToString("000");
			
			//! 해당 먹이에 필요한 개수를 표시
			nNeedCnt = CBlockBonusInfo.GetNeedBlockCnt(nIndex, i, nLv);
			// 먹이 개수 처리
			m_goFoodCnt[nFoodCntIndex].GetComponentInChildren<UILabel>().text = nNeedCnt.ToString();
		}
		
		// 업그레이드 진행 가능하면 Blue 아니면 Gray
		if(CheckSnackBonus(nIndex, nBoardIndex))
		{
			// Blue
			m_uiSpriteBtnBG[nBoardIndex].color = WelteLio.Convert.ConvertRGB2Color(38, 158, 189);
		}
		else
		{
			// Gray
			m_uiSpriteBtnBG[nBoardIndex].color = WelteLio.Convert.ConvertRGB2Color(128, 128, 128);
		}
	}
	
	public bool CheckSnackBonus(int nSnackIndex, int nBoardIndex)
	{
		int nNeedCnt = 0;
		int nCurCnt = 0;
		int nLv = 0;
		int nBlockType = 0;

		nLv = CBlockBonusInfo.GetBlockBonusLevel(nSnackIndex);
		for(int i = 0; i < 4; ++i)
		{
			// Only the needed food types count; later slots are skipped.
			if(i >= CBlockBonusInfo.GetBlockBonusNeedBlockTypeCnt(nSnackIndex))
			{
				break;
			}
			
			//! 필요한 먹이 종류를 표시
			nBlockType = CBlockBonusInfo.GetBlockBonusNeedBlockType(nSnackIndex, i);
			//! 해당 먹이에 필요한 개수를 표시
			nNeedCnt = CBlockBonusInfo.GetNeedBlockCnt(nSnackIndex, i, nLv);
			nCurCnt = CBlockBonusInfo.GetBlockCnt(nBlockType);
			if(nCurCnt < nNeedCnt)
			{
				return false;
			}
		}
		
		return true;
	}
	
	public bool UpgradeBlockBonus(int nBlockIndex, int nBoardIndex)
	{
		int nNeedCnt = 0;
		int nCurCnt = 0;
		int nLv = CBlockBonusInfo.GetBlockBonusLevel(nBlockIndex);
		
		bool bResult = true;
		int nBlockType = 0;
		bResult = CheckSnackBonus(nBlockIndex, nBoardIndex);
		
		if(bResult)
		{
			// Spends only the needed food types, the slots the check above counted.
			for(int i = 0; i < 4; ++i)
			{
				if(i >= CBlockBonusInfo.GetBlockBonusNeedBlockTypeCnt(nBlockIndex))
				{
					break;
				}
				
				nBlockType = CBlockBonusInfo.GetBlockBonusNeedBlockType(nBlockIndex, i);
				nNeedCnt = CBlockBonusInfo.GetNeedBlockCnt(nBlockIndex, i, nLv);
				CBlockBonusInfo.UseBlockCnt(nBlockType, nNeedCnt);
			}
			
			// Counts are spent before the level rises, since the need depends on the current
			// level.
			CBlockBonusInfo.UpgradeBlockBonusLevel(nBlockIndex);
			
			UpdateBlockCount();
			UpdateBonusContent(nBoardIndex, nBlockIndex);
		}
		
		return bResult;
	}
	
	public void OnClickUpgrade(int nBoardIndex)
	{
		int nBlockIndex = (m_nPage * 4) + nBoardIndex;
		if(!UpgradeBlockBonus(nBlockIndex, nBoardIndex))
		{
			Debug.Log("Not enough Block");
			return;
		}
	}
	
	public void OnClickNext()
	{
		int nPage = m_nPage + 1;
		// Paging wraps at both ends.
		if(nPage > m_nTotalPage)
		{
			nPage = 0;
		}
		
		Show(nPage);		
	}
	
	public void OnClickBack()
	{
		int nPage = m_nPage - 1;
		if(nPage < 0)
		{
			nPage = m_nTotalPage;
		}
		
		Show(nPage);
	}
}
