/*
 * Loads saved player progress at startup so that title and lobby screens have it ready. Awake
 * first initializes Config and the language table, then reads each value from SecurityPlayerPrefs
 * with a default and passes it to the static holders CUserInfo, CCharactersInfo, CBlockBonusInfo
 * and CAchievementsInfo. Order matters: the character, option and block-bonus loop counts come
 * from Config, so Config.Init runs first, and each holder's init call runs before its setters.
 * Start and Update do nothing.
 */
using UnityEngine;

/**
*	@brief	로드 매니저
*	@date	2014.06.06
*/
public class CLoadManager : MonoBehaviour
{
	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		// 타이틀 or 로비에서 필요한 정보만 로드한다.
		int		nData = 0;
		// strKey is reused to build each indexed key inside the loops below.
		string	strKey = string.Empty;

		// Config
		Config.Init();

		// 언어
		CLanguageManager.Init();

		// Every read falls back to the given default when the key has never been saved, so a fresh
		// install starts at level 0 and score 0.
		nData = SecurityPlayerPrefs.GetInt("MomDistanceLv", 0);
		CUserInfo.SetMomDistanceLv( nData );

		nData = SecurityPlayerPrefs.GetInt("UsingCharacter", 0);
		CUserInfo.SetUsingCharacter( nData );

		nData = SecurityPlayerPrefs.GetInt("GameLevel", 0);
		CUserInfo.SetGameLevel( nData );

		// The flag is stored as an int, and any nonzero value counts as true.
		nData = SecurityPlayerPrefs.GetInt("FreeGift", 0);
        if (nData == 0 )
        {
            CUserInfo.SetFreeGift(false);
        }
        else
        {
            CUserInfo.SetFreeGift(true);
        }

		nData = SecurityPlayerPrefs.GetInt("ResultAdsCnt", 0);
		CUserInfo.SetResultAdsCnt( nData );

		nData = SecurityPlayerPrefs.GetInt("BestScoreEasy", 0);
		CUserInfo.SetBestScoreEasy( nData );

		// The arcade best score is read from the key BestScoreArcadeBeta, so whatever saves it
		// must write that same key.
		nData = SecurityPlayerPrefs.GetInt("BestScoreArcadeBeta", 0);
		CUserInfo.SetBestScoreArcade( nData );

		nData = SecurityPlayerPrefs.GetInt("PlayAppCnt", 0);
		CUserInfo.SetPlayAppCnt( nData );

        nData = SecurityPlayerPrefs.GetInt("GameOverTipStep", 0);
        CUserInfo.SetGameOverTipStep(nData);

		nData = SecurityPlayerPrefs.GetInt("ReviewStat", 0);
		CUserInfo.SetReviewStat( nData );
		
		// Reward-post slot 0 takes the RewardPostFB key and slot 1 takes RewardPostTW, each
		// nonzero meaning true.
		nData = SecurityPlayerPrefs.GetInt("RewardPostFB", 0);
        if (nData == 0 )
        {
            CUserInfo.SetRewardPost(0, false);
        }
        else
        {
            CUserInfo.SetRewardPost(0, true);
        }

		nData = SecurityPlayerPrefs.GetInt("RewardPostTW", 0);
        if (nData == 0 )
        {
            CUserInfo.SetRewardPost(1, false);
        }
        else
        {
            CUserInfo.SetRewardPost(1, true);
        }

		nData = SecurityPlayerPrefs.GetInt("DayCharacter", 0);
		CUserInfo.SetDayCharacter( nData );

		// NextAdsTime is the only value here read as a long, with default 0L.
		CUserInfo.SetNextAdsTime( SecurityPlayerPrefs.GetLong("NextAdsTime", 0L) );

		// 캐릭터 정보
		CCharactersInfo.Init();

        // 블럭 버프 정보
        CBlockBonusInfo.InitBlockBonusInfo();

        // 캐릭터 상태 정보
        int nMaxCharacterCnt = Config.GetMaxCharacterCnt();
        // The bound comes from Config, which is why Config.Init must already have run.
        for (int i = 0; i < nMaxCharacterCnt; i++)
        {
            // Indices are padded to four digits, so i = 3 gives "CharacterLock0003". The lock flag
            // defaults to 1 while the other stats default to 0.
            strKey = "CharacterLock" + i.ToString("0000");
            int nIsLock = SecurityPlayerPrefs.GetInt(strKey, 1);
            strKey = "CharacterSpeedLv" + i.ToString("0000");
            int nSpeedLv = SecurityPlayerPrefs.GetInt(strKey, 0);
            strKey = "CharacterDampingLv" + i.ToString("0000");
            int nDampingLv = SecurityPlayerPrefs.GetInt(strKey, 0);
            strKey = "CharacterRebirthCnt" + i.ToString("0000");
            int nRebirthCnt = SecurityPlayerPrefs.GetInt(strKey, 0);
            CCharactersInfo.SetCharacterStateInfo(i, nIsLock, nSpeedLv, nDampingLv, nRebirthCnt);

            // These two keys use the unpadded index, so i = 3 gives "GetCharacterCnt3", unlike the
            // padded keys above.
            strKey = "GetCharacterCnt" + i.ToString();
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CCharactersInfo.SetGetCharacterCnt(i, nData);

            strKey = "CharacterLevelUpCnt" + i.ToString();
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CCharactersInfo.SetCharacterLevelUpCnt(i, nData);

            // The inner count is per character and comes from CCharactersInfo. For example, i = 3
            // and j = 1 give the key "LevelUpStats000301".
            for (int j = 0; j < CCharactersInfo.GetLevelUpStatsTypeLength(i); j++)
            {
                strKey = "LevelUpStats" + i.ToString("0000") + j.ToString("00");
                nData = SecurityPlayerPrefs.GetInt(strKey, 0);
                CCharactersInfo.SetLevelUpStats(i, j, nData);
            }

            for (int j = 0; j < Config.GetMaxOptionCnt(); j++)
            {
                // For example, i = 3 and j = 1 give "CharacterOption0003_001".
                strKey = "CharacterOption" + i.ToString("0000") + "_" + j.ToString("000");
                nData = SecurityPlayerPrefs.GetInt(strKey, 0);
                CCharactersInfo.SetCharacterStateInfoOption(i, j, nData);
            }
        }
        
        // 블럭 보너스 레벨
        for (int i = 0; i < Config.GetBlockBonusCnt(); i++)
        {
            // The key uses three digits, for example "BlockBonus002".
            strKey = "BlockBonus" + i.ToString("000");
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CBlockBonusInfo.SetBlockBonusLevel(i, nData);
        }

        // Exactly 8 block-count slots are read, from "BlockCnt00" to "BlockCnt07".
        for (int i = 0; i < 8; i++)
        {
            strKey = "BlockCnt" + i.ToString("00");
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CBlockBonusInfo.SetBlockCnt(i, nData);
        }

        // Achievement data is initialized before the saved values are applied.
        CAchievementsInfo.InitAchievementData();

        // Exactly 8 achievement slots are read, each with a value key and a level key such as
        // "AchievementValue007".
        for (int i = 0; i < 8; i++)
        {
            strKey = "AchievementValue" + i.ToString("000");
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CAchievementsInfo.SetAchievementValue(i, nData);

            strKey = "AchievementLevel" + i.ToString("000");
            nData = SecurityPlayerPrefs.GetInt(strKey, 0);
            CAchievementsInfo.SetAchievementLevel(i, nData);
        }
        
    }
	
    /// <summary>
    /// Start
    /// </summary>
	void Start () {
	}
	
    /// <summary>
    /// Update
    /// </summary>
	void Update () {
	}
}
