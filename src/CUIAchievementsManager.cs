using UnityEngine;

// Achievement
public class CUIAchievementsManager : MonoBehaviour {
	
	/// <summary>
	/// Eight rows per page; row index plus page times eight gives the achievement index.
	/// </summary>
	public UILabel[] m_uiLabelAchievementTitle = new UILabel[8];	//! 하얀 글씨 타이틀
	public UILabel[] m_uiLabelAchievementData = new UILabel[8];	//! 하얀 글씨 값
	public UISprite[] m_uiSpriteProgressBar = new UISprite[8];		//! 파란색 바
	public UISprite[] m_uiSpriteReward = new UISprite[8];			//! 보너스
	public UISprite[] m_uiSpriteBtnBG = new UISprite[8];			//! Altas Btn BG(Blue, Gray)
	
	private int m_nPage;
	
	int[] m_nAchievementsValues = new int[8];
	int[] m_nAchievementsReward = new int[8];
	
	void Start ()
	{
		// These values are stored encrypted and read back only through GetAchievementsValues.
		SetAchievementsValues(0, 10000000);
		
		SetAchievementsValues(1, 20000000);
		
		SetAchievementsValues(2, 30000000);
		
		SetAchievementsValues(3, 40000000);
		
		SetAchievementsValues(4, 50000000);

		SetAchievementsValues(5, 60000000);
		
		SetAchievementsValues(6, 71000000);
		
		SetAchievementsValues(7, 84000000);
		
		for(int i = 0; i < 8; ++i)
		{
			m_nAchievementsReward[i] = i;
		}
	}
	
	void Update ()
	{
		
	}
	
	void SetAchievementsValues(int nIndex, int nValue)
	{
		if(nIndex >= m_nAchievementsValues.Length)
		{
			return;
		}
		
		m_nAchievementsValues[nIndex] = ZalneRen.EncryptionInt(nValue);
	}
	public int GetAchievementsValues(int nIndex)
	{
		if(nIndex >= m_nAchievementsValues.Length)
		{
			return -1;
		}
		
		return ZalneRen.DecryptionInt(m_nAchievementsValues[nIndex]);
	}
	
	
	// 한 페이지는 총 8개의 Achievement로 구성되며
	// 각 리스트의 데이터를 받아서 표시해준다.
	public void UpdateAchievementBoard(int nBoardIndex)
	{
		// Page 1, row 2 shows achievement 10.
		int nAchievementIndex = nBoardIndex + m_nPage * 8;
		m_uiLabelAchievementTitle[nBoardIndex].text = CAchievementsInfo.GetDataComment(nAchievementIndex);
		int nValue = CAchievementsInfo.GetAchievementValue(nAchievementIndex);
		int nNextValue = CAchievementsInfo.GetDataAchievementNextValue(nAchievementIndex);
		// At the last target the label shows dashes instead of a number.
		if(nNextValue == (int)CAchievementsInfo.TYPE_VALUE.MAX_VALUE)
		{
			m_uiLabelAchievementData[nBoardIndex].text = nValue.ToString() + " / -----";
		}
		else
		{
			m_uiLabelAchievementData[nBoardIndex].text = nValue.ToString() + " / " + nNextValue.ToString();
		}

		float fProcess = GetAchievementProcess(nAchievementIndex);
		if(fProcess >= 1.0f)
		{
			fProcess = 1.0f;
			//! BlueColor = R38, G158, B189
			m_uiSpriteBtnBG[nBoardIndex].color = WelteLio.Convert.ConvertRGB2Color(38, 158, 189);
		}
		else
		{
			//! GrayColor = R128, G128, B128
			m_uiSpriteBtnBG[nBoardIndex].color = WelteLio.Convert.ConvertRGB2Color(128, 128, 128);
		}
		m_uiSpriteProgressBar[nBoardIndex].transform.localScale = new Vector3(fProcess, 1.0f, 1.0f);
		
		int nRewardType = CAchievementsInfo.GetDataRewardType(nAchievementIndex);
		m_uiSpriteReward[nBoardIndex].spriteName = "icon_food" + nRewardType.ToString("000");
	}
	
	private float GetAchievementProcess(int nIndex)
	{
		int nCurValue = CAchievementsInfo.GetAchievementValue(nIndex);
		int nNextValue = CAchievementsInfo.GetDataAchievementNextValue(nIndex);
		// No zero check; a next value of zero gives infinity or NaN, and the result is capped at
		// 1.
		float fProcess = (float)nCurValue / (float)nNextValue;
		
		if(fProcess > 1.0f)
		{
			return 1.0f;
		}
		
		return fProcess;
	}
	
	public void ShowAchievements(int nPage = 0)
	{
		m_nPage = nPage;
		for(int i = 0; i < 8; ++i)
		{
			UpdateAchievementBoard(i);
		}
	}
	
	public void OnClickGetReward(int nBoardIndex)
	{
		int nAchievementIndex = nBoardIndex + m_nPage * 8;
		
		//! 1.0f 값이 넘어가지 않으면 아무일도 하지 않음
		if( GetAchievementProcess(nAchievementIndex) < 1.0f )
		{
			return;
		}
		
		////! 보상을 받고 값을 재설정
		// 현재 레벨이 받을 수 있는 maxLevel이면 더 이상 받을 수 없도록 한다.
		int nLevel = CAchievementsInfo.GetAchievementLevel(nAchievementIndex);
		// The top level gives no more rewards even if progress is full.
		if(nLevel >= CAchievementsInfo.GetDataMaxLevel(nAchievementIndex))
		{
			return;
		}
		
		////! 이하부터 보상 처리
		// 현재 업적 값을 저장
		int nCurValue = CAchievementsInfo.GetAchievementValue(nAchievementIndex);
		// 현재 업적 비교값 차후에 변경된 nCurValue값을 저장
		int nNextValue = CAchievementsInfo.GetDataAchievementNextValue(nAchievementIndex);
		//! Reward
		int nNewValue = nCurValue - nNextValue;
		CAchievementsInfo.SetAchievementValue(nAchievementIndex, nNewValue);
		//! 현재 업적 단계를 1단계 증가
		int nNewLevel = nLevel + 1;
		CAchievementsInfo.SetAchievementLevel(nAchievementIndex, nNewLevel);
		
		////! 보너스 블록 주기(현재 업적의 먹이 종류로 준다)
		int nBlockType = CAchievementsInfo.GetDataRewardType(nAchievementIndex);
		int nRewardValue = CAchievementsInfo.GetDataRewardValue(nAchievementIndex);
		// One block of the reward type is added per unit of the reward value.
		for(int i = 0; i < nRewardValue; ++i)
		{
			CBlockBonusInfo.AddBlockCnt(nBlockType);
		}
		
		////! 변경된 업적값과 경험치를 갱신해줌
		UpdateAchievementBoard(nBoardIndex);
	}
}
