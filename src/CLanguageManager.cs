/*
 * Builds one static key-to-text table for the game's UI and answers lookups from it. Init fills
 * the table in a fixed order: a credits entry and four link entries that are the same for every
 * language, then the language choice read from SecurityPlayerPrefs (or, when none is saved, picked
 * from the device language), then an event notice, and last one language's full string set chosen
 * by a switch. GetLanguage only reads the table. SetGameLanguage only stores a new choice, which
 * the table picks up the next time Init runs on an empty table. Every entry goes in through
 * Dictionary.Add, so each key can be added once per table, and Init has to run before any lookup
 * can find a key.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game language ids as stored under "GameLanguage"; Init's switch picks the table by them.
/// </summary>
public enum eGameLanguage { ENG = 1, KOR = 2 }

/// <summary>
/// Every member is static, so the table, tip count and language id are shared by all callers. None
/// of them needs an instance of this component to exist.
/// </summary>
public class CLanguageManager : MonoBehaviour {

	/// <summary>
	/// Holds the entries from every step of Init in one map. The default string comparer is ordinal
	/// and case-sensitive, so "twitterurl" and "TwitterUrl" are different keys, and a lookup must
	/// match the case used at Add. Nothing here ever clears the table.
	/// </summary>
	public static Dictionary<string, string>	m_dicStringTable	= new Dictionary<string, string>();
	/// <summary>
	/// Stays 0 until InitKorean or InitDefault runs. Both of them set it to 3, next to the three
	/// Tip_main_ keys they add.
	/// </summary>
	public static int							m_nTipMainCnt		= 0;

	/// <summary>
	/// 0 means "not yet decided". After Init it holds whatever nonzero value was stored, or the
	/// detected 1 or 2. For example, a stored 5 stays 5 here even though the switch loads English
	/// for it.
	/// </summary>
	public static int							m_nGameLanguage		= 0;
	
	/// <summary>
	/// Must run exactly once per table. A second call hits Dictionary.Add on "Credit", which
	/// already exists, and throws ArgumentException before the language or any string is changed.
	/// The step order matters: the shared entries go in first, the language is settled before the
	/// switch reads it, and only one language set is added, because the sets share their keys.
	/// </summary>
	public static void Init()
	{
		// Added before the language is known, so the same credits text appears for every language
		// choice.
		m_dicStringTable.Add( "Credit", "- Director -\nBrightfox\n\n- Programmer -\nBrightfox\n\n- Artist -\nBrightfox\nInkling\n\n- Special Thanks -\nZhuge Liang, Yang Wen-li, Kamina\nMorgan\nHarbor Voice Acter Team ( Jamie Doe )"  );

		// The link entries do not depend on the language, so they are added before the stored
		// choice is read.
		InitURL();



		// The 0 passed as the fallback is the same 0 that the following check treats as "no saved
		// choice". A player who has never chosen a language therefore reaches the device-language
		// branch.
		m_nGameLanguage = SecurityPlayerPrefs.GetInt( "GameLanguage", 0 );
		{
			//첫실행 혹은 값이 없을때만 언어 결정
			if(m_nGameLanguage == 0)
			{
				//디바이스의 언어가 한국어라면 한국어로 아니라면 디폴트 언어로
				if( Application.systemLanguage.ToString().Equals( "Korean" ) )
				{
					// This value is stored and fed into the switch below, so eGameLanguage.KOR and ENG
					// must keep their numbers, or a saved choice loads the wrong table.
					m_nGameLanguage = (int) eGameLanguage.KOR;
				}
				else
				{
					// Any device language whose enum name is not "Korean" ends up here, including
					// Unity's Unknown value. The detected id is not written back to storage, so
					// detection runs again on every launch until SetGameLanguage stores a choice.
					m_nGameLanguage = (int) eGameLanguage.ENG;
				}
			}
		}

		// The event notice goes in for every language, after the language is decided but before
		// the language set is added. Its key is not used by either set, so the order causes no
		// collision.
		InitEvent();

		// Picks exactly one full string set. For example, a stored 2 loads InitKorean, a stored 1
		// loads InitDefault, and a stored 3 falls to the default branch and also loads
		// InitDefault.
		switch(m_nGameLanguage)
		{
		// English is both the explicit choice for id 1 and the fallback below, so InitDefault is
		// reached in two ways.
		case (int)eGameLanguage.ENG: InitDefault(); break;
		case (int)eGameLanguage.KOR: InitKorean(); break;
		// Catches every unrecognised id, so the table never ends up with only the shared entries.
		// m_nGameLanguage keeps the unrecognised number even though English is loaded.
		default:InitDefault(); break;
		}
	}

	/// <summary>
	/// Returns the id Init settled on for this run, not the last value stored. After
	/// SetGameLanguage(2) in an English session, this still returns 1 until Init runs again.
	/// </summary>
	public static int GetGameLanguage()
	{
		return m_nGameLanguage;
	}

	/// <summary>
	/// Only persists the id under the same key Init reads. It does not change m_nGameLanguage or
	/// reload the table, so the text on screen stays in the old language for the rest of the run.
	/// No range check is made: storing 0 makes the next Init detect the language again, and any id
	/// other than 1 or 2 loads English.
	/// </summary>
	public static void SetGameLanguage(int nIndex)
	{
		// The key must stay identical to the one read in Init, or the saved choice is never seen
		// at startup.
		SecurityPlayerPrefs.SetInt( "GameLanguage", nIndex );
	}

	
	//============================================================================//

	public static string GetLanguage( string strKey )
	{
		// Checks for the key before indexing, so an absent key never raises KeyNotFoundException.
		// A null key still throws ArgumentNullException from ContainsKey.
		if( m_dicStringTable.ContainsKey( strKey ) == true )
		{
			return m_dicStringTable[ strKey ];
		}
		else
		{
			// A missing key returns visible marker text instead of failing. For example,
			// GetLanguage("Foo") returns "Error : NULL String - Foo". Calling this before Init
			// gives such text for every key except none, since the table is empty.
			return "Error : NULL String - " + strKey;
		}
	}

	/// <summary>
	/// Adds four link entries that are shared by all languages. Callers get them through
	/// GetLanguage like any other text.
	/// </summary>
	static void InitURL()
	{
		m_dicStringTable.Add( "ReviewURL", "https://play.google.com/store/apps/details?id=YOUR_APP_PACKAGE_ID" );
		m_dicStringTable.Add( "MoreGames", "https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID" );
		// These two keys are lower-case, unlike the other two links. Because keys are
		// case-sensitive, callers must use this exact spelling.
		m_dicStringTable.Add( "twitterurl", "https://play.google.com/store/apps/details?id=com.twitter.android" );
		m_dicStringTable.Add( "facebookurl", "https://play.google.com/store/apps/details?id=com.facebook.katana" );
	}

	/// <summary>
	/// Adds one notice entry whose text does not change with the language choice. An English
	/// session reads the same value under this key as a Korean one.
	/// </summary>
	static void InitEvent()
	{
		m_dicStringTable.Add( "Event00001", "엄마 잘못했어요\n추석 이벤트!!\n\n9월 18일까지 코인 획득량이 2배로 늘어납니다!!\n\n'엄마 잘못했어요'와 함께 즐거운 추석 보내세요."  );

	}

	/// <summary>
	/// Korean set. Every key added here also has to exist in InitDefault, or the English table
	/// shows the error text for it.
	/// </summary>
	static void InitKorean()
	{
		// Each Add here throws ArgumentException if the key is already present. Running this after
		// InitDefault on the same table would fail at this first line.
		m_dicStringTable.Add( "MainRankingTip", "Google Play Games에 로그인하여 본인의 랭킹을 확인하세요!!"  );
		m_dicStringTable.Add( "LoadingGame02", "Google Play Games에 로그인 중.."  );
		m_dicStringTable.Add( "FreeShop00_00", "동영상 광고 시청"  );
		m_dicStringTable.Add( "FreeShop01_00", "엄마 잘못했어요\n페이스북 좋아요하기"  );
		m_dicStringTable.Add( "FreeShop01_01", "TEAM BRIGHTFOX\n페이스북 좋아요하기"  );
		m_dicStringTable.Add( "FreeShop01_02", "TEAM BRIGHTFOX\n트위터 팔로우 하기"  );
		m_dicStringTable.Add( "FreeShop01_03", "계속 추가될 예정입니다"  );
		// The "\n" in values like this one splits the text into separate display lines. The line
		// breaks are part of the stored string, so both sets carry their own breaks for their own
		// wording.
		m_dicStringTable.Add( "FreeBtnLabel", "무료\n충전소"  );
		m_dicStringTable.Add( "ShareFB_Err", "인터넷 연결 확인 또는\n\t페이스북 앱이\n\t설치되어 있어야합니다.\n앱을 설치하시겠습니까?"  );
		m_dicStringTable.Add( "ShareTwitter_Err", "인터넷 연결 확인 또는\n트위터 앱이\n설치되어 있어야합니다.\n앱을 설치하시겠습니까?"  );
		m_dicStringTable.Add( "RankInfoLoadData", "불러오는 중"  );
		m_dicStringTable.Add( "RankInfoFailLoadData", "기록 없음"  );
		m_dicStringTable.Add( "OptionBtnIntro", "인트로\n보기"  );
		m_dicStringTable.Add( "LoadingGame00", "도망가려고 준비하는 중.." );
		m_dicStringTable.Add( "LoadingGame01", "도망갈 용돈 챙기는 중.." );
		m_dicStringTable.Add("ShopDetail00", "기본 300코인 지급" );
		// The figures in brackets are base plus bonus. 10% of 900 is 90, 30% of 1500 is 450, 50%
		// of 3000 is 1500, 100% of 9000 is 9000, and 200% of 15000 is 30000. These are display
		// text only: nothing in this class grants coins.
		m_dicStringTable.Add("ShopDetail01", "보너스 10% 추가 지급 ( 900 + 90 )" );
		m_dicStringTable.Add("ShopDetail02", "보너스 30% 추가 지급 ( 1500 + 450 )" );
		m_dicStringTable.Add("ShopDetail03", "보너스 50% 추가 지급 ( 3000 + 1500 )" );
		m_dicStringTable.Add("ShopDetail04", "보너스 100% 추가 지급 ( 9000 + 9000 )" );
		m_dicStringTable.Add("ShopDetail05", "보너스 200% 추가 지급 ( 15000 + 30000 )" );
		m_dicStringTable.Add( "Title", "엄마 잘못했어요" );
		m_dicStringTable.Add( "TwitterMsg00", "엄마 잘못했어요!! by TEAM BRIGHTFOX" );
		m_dicStringTable.Add( "upgrade_experience00", "체험하기(동영상 시청)" );
		m_dicStringTable.Add( "option_002", "안 전 지 대" );
		m_dicStringTable.Add( "option_003", "죽지않아 : " );
		m_dicStringTable.Add( "option_004", "브레이크 : " );
		m_dicStringTable.Add("boost_speech_mom", "거기 안서!!" );

		//메인 화면의 팁수
		m_nTipMainCnt = 3;
		// The tip keys run from 000 to m_nTipMainCnt - 1, that is 000 to 002 for a count of 3.
		// Adding or removing a tip means changing the count in the same set.
		m_dicStringTable.Add( "Tip_main_000", "난이도 EASY에 익숙해지셨다면\n난이도 NORMAL로 다른 유저들과 기록을 경쟁해보세요!!" );
		m_dicStringTable.Add( "Tip_main_001", "동영상 광고 시청을 5번 하실때마다\n더 많은 보상을 받을 수 있습니다!" );
		m_dicStringTable.Add( "Tip_main_002", "게임이 느리다면 옵션에서\n저사양모드로 즐겨주세요." );

		m_dicStringTable.Add( "Tip_upgrade_000", "보너스 코인을 획득하여\n캐릭터를 성장시키세요!!" );
		m_dicStringTable.Add( "Tip_upgrade_001", "개성있고 특별한 능력이 있는\n캐릭터를 경험해보세요!!" );
		
		// The accelerator tips are numbered 000 to 002 here and in InitDefault, with no separate
		// count field.
		m_dicStringTable.Add( "Tip_accelerator_000", "버튼을 누르고 있으면\n앞으로 달려나갑니다.\n버튼에서 손을 때면\n멈춥니다." );
		m_dicStringTable.Add( "Tip_accelerator_001", "엄마와 거리입니다.\n엄마보다 빠르게\n도망가세요!!" );
		m_dicStringTable.Add( "Tip_accelerator_002", "멈추지 않고\n계속 달리면\n부스트가 발동합니다!" );

		// These button labels end with "\n", and that trailing break is stored as part of the
		// value.
		m_dicStringTable.Add("Btn_Ads_000", "무료선물\n\n");
		m_dicStringTable.Add("Btn_Ads_001", "동영상\n보고\n간식과\n");
		m_dicStringTable.Add("Btn_Ads_002", "다음\n보너스\n");


		m_dicStringTable.Add("Btn_Gacha", "캐릭터\n\n뽑기" );

		// The gacha level-up group uses five keys, and InitDefault defines the same five.
		m_dicStringTable.Add("GachaLevelUpTitle", "중복 보너스" );
		m_dicStringTable.Add("GachaLevelUpExplain", "다음 중 하나를 고르세요" );
		m_dicStringTable.Add("GachaLevelUpReturnCoin", "코인으로 반환" );
		m_dicStringTable.Add("GachaLevelUpLucky00", "대박" );
		m_dicStringTable.Add("GachaLevelUpLucky01", "초\n대박" );

		m_dicStringTable.Add("Speed", "속  력" );
		m_dicStringTable.Add("Damping", "제동력" );
		
		m_dicStringTable.Add( "NoticeReview_000", "아니! 이렇게\n재미있는\n게임이!!" );
		m_dicStringTable.Add( "NoticeReview_001", "게임을\n즐겼으면" );
		m_dicStringTable.Add( "NoticeReview_002", "별점과\n리뷰를\n남겨야지!!" );
		m_dicStringTable.Add( "NoticeReview_003", "엄마 말은 듣지 않어!\n( 안남기기 )");
		m_dicStringTable.Add( "NoticeReview_004", "이것만 하구요..\n( 나중에 )" );
		m_dicStringTable.Add( "NoticeReview_005", "나는 엄마 말을\n잘 듣는 착한 어린이!!\n\n( 남기기 )"  );


		m_dicStringTable.Add( "NoticeQuit_000", "이제 게임\n그만\n할래요!!" );
		m_dicStringTable.Add( "NoticeQuit_001", "다른\n재미있는\n게임도\n\t해봐!!" );
		m_dicStringTable.Add( "NoticeQuit_002", "계속하기" );
		m_dicStringTable.Add( "NoticeQuit_003", "다른\n\n재미있는\n\n게임하기" );
		m_dicStringTable.Add( "NoticeQuit_004", "그만하기" );

		m_dicStringTable.Add( "Newspaper_000", "미터" );
		m_dicStringTable.Add( "Newspaper_001", "엄마말을 듣지 않고 혼이 나기 싫어서 무작정 뛰어 나와 도망" );
		m_dicStringTable.Add( "Newspaper_002", "도망간 놈 : " );

		m_dicStringTable.Add( "NotificationMsg00", "엄마가 많이 화났어요!! 도망가세요!!" );
		m_dicStringTable.Add( "NotificationMsg01", "엄마가 걱정하세요. 엄마가 보고 싶어해요.." );
		m_dicStringTable.Add( "NotificationMsg02", "엄마가 사랑한다고 전해달래요.." );
		m_dicStringTable.Add( "NotificationMsg03", "아버지 어머니 진심으로 사랑합니다.." );

		//도망가며 부딪칠때의 대사 ( 주인공 )
		m_dicStringTable.Add( "CartoonSpeech000", "으악!!\n또\n김치야!!" );
		// The speech keys run from 000 to 006 in each set, and each set supplies its own text for
		// all seven.
		m_dicStringTable.Add( "CartoonSpeech001", "이 녀석이!" );
		m_dicStringTable.Add( "CartoonSpeech002", "어디서\n반찬\n투정이야!" );
		m_dicStringTable.Add( "CartoonSpeech003", "이 놈의 집구석\n나가 버리겠어!!" );
		m_dicStringTable.Add( "CartoonSpeech004", "아뉘!\n저놈의\n녀석이!!" );
		m_dicStringTable.Add( "CartoonSpeech005", "엄마!!\n잘못\n했어요!!" );
		m_dicStringTable.Add( "CartoonSpeech006", "거기\n안서?!" );

		// This is the Korean version of the explanation text; InitDefault stores its own text
		// under the same key.
		m_dicStringTable.Add( "LanguageExplain000", "언어 설정은 선택 후에 게임을\n다시 실행해주셔야 적용됩니다." );
		


		// The three CharacterInfo keys are labels that InitDefault also defines.
		m_dicStringTable.Add( "CharacterInfo000", "이  름" );
		m_dicStringTable.Add( "CharacterInfo001", "특  징" );
		m_dicStringTable.Add( "CharacterInfo002", "엄마와의 거리" );

		m_dicStringTable.Add("AdsBonusTitle", "광고시청 보너스" );
		m_dicStringTable.Add("AdsBonusGet", "보너스 받기" );

		m_dicStringTable.Add("Help", "도움말" );

		// A single value holds the whole help body, with blank lines made by doubled "\n".
		m_dicStringTable.Add("HelpBlock", "맛있는 간식을 얻어서 캐릭터의 능력을 올리세요!!\n\n간식은 동영상 광고 시청 후에\n1~3개를 랜덤으로 획득합니다.\n\n업적을 통해서도 획득 가능합니다.");
		m_dicStringTable.Add("BlockBonusName000", "달리기 연습" );
		m_dicStringTable.Add("BlockBonusExplain000", "모든 캐릭터의 스피드가 상승합니다" );

		m_dicStringTable.Add("BlockBonusName001", "사회 공부" );
		m_dicStringTable.Add("BlockBonusExplain001", "모든 캐릭터의 제동력이 상승합니다." );

		m_dicStringTable.Add("BlockBonusName002", "수학 공부" );
		m_dicStringTable.Add("BlockBonusExplain002", "시작 점수가 올라갑니다." );

		m_dicStringTable.Add("BlockBonusName003", "전력 질주 연습" );
		m_dicStringTable.Add("BlockBonusExplain003", "부스터 충전 속도가 빨라집니다" );


		// "{0}" is a composite-format placeholder. For example,
		// string.Format(GetLanguage("TodayBonus"), 500) fills in 500 at that spot. Looked up
		// without formatting, the braces are shown literally.
		m_dicStringTable.Add("TodayBonus", "Bouns {0} 점" ); //0 점수
		m_dicStringTable.Add("TodayTitle", "오늘의 주인공" );



		// Each achievement line has one "{0}" slot. InitDefault uses the same slot for
		// GameAchievement000 to 007, so a caller can format either language with the same
		// argument.
		m_dicStringTable.Add("GameAchievement000", "EASY모드 {0}회 플레이" ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement001", "EASY모드에서 누적 {0}점 획득" ); //0 점수
		m_dicStringTable.Add("GameAchievement002", "NORMAL모드 {0}회 플레이" ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement003", "NORMAL모드에서 누적 {0}점 획득" ); //0 점수
		m_dicStringTable.Add("GameAchievement004", "오늘의 주인공으로 {0}회 플레이" ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement005", "동영상 광고 {0}회 시청" ); //0 시청 횟수
		m_dicStringTable.Add("GameAchievement006", "총 {0}코인 획득" ); //0 코인 획득량
		m_dicStringTable.Add("GameAchievement007", "대형 코인 {0}회 획득" ); //0 코인 획득량


		// Each character index nnnn has three keys: charactername_, charactercontent_ and
		// boost_speech_. This set covers indices 0000 to 0017, which is 18 characters. A new
		// character needs all three keys here and in InitDefault.
		m_dicStringTable.Add("charactername_0000", "리얼리 " );
		m_dicStringTable.Add("charactercontent_0000", "짜장면을 좋아함.\n김치를 매우 싫어함.\n엄마한테 맨날 혼남" );
		m_dicStringTable.Add("boost_speech_0000", "엄마!!\n잘못\n했어요!!" );

		m_dicStringTable.Add("charactername_0001", "나경찰 " );
		m_dicStringTable.Add("charactercontent_0001", "단속을 제대로 안한다고\n엄마한테 맨날 혼남.\n주변에 자동차 속도를\n6km로 제한함." );
		m_dicStringTable.Add("boost_speech_0001", "과속은\n안돼요!!" );

		m_dicStringTable.Add("charactername_0002", "펑크락 " );
		m_dicStringTable.Add("charactercontent_0002", "무조건 엄마말을 안들어서\n엄마한테 맨날 혼남.\n속도는 빠른데\n제동력이 떨어짐" );
		m_dicStringTable.Add("boost_speech_0002", "락앤롤!!\n붸베~!" );

		m_dicStringTable.Add("charactername_0003", "좀비해 " );
		m_dicStringTable.Add("charactercontent_0003", "좀비끼리 놀지 않고\n사람하고만 논다고\n엄마한테 맨날 혼남.\n차에 부딪혀도\n다시 한번 플레이" );
		m_dicStringTable.Add("boost_speech_0003", "나는\n죽지\n않아!!" );

		m_dicStringTable.Add("charactername_0004", "써니 " );
		m_dicStringTable.Add("charactercontent_0004", "호두만 좋아한다고\n엄마한테 맨날 혼남.\n속도는 평범하지만\n섬세한 제동력 소유" );
		m_dicStringTable.Add("boost_speech_0004", "호두가\n젤\n좋아!!" );
		
		m_dicStringTable.Add("charactername_0005", "암내박사 " );
		m_dicStringTable.Add("charactercontent_0005", "연구만 하고 안씻어서\n엄마한테 맨날 혼남.\n평범..\n하지만 급 브레이크가 가능함" );
		m_dicStringTable.Add("boost_speech_0005", "씻을\n시간이\n없어!!" );

		m_dicStringTable.Add("charactername_0006", "강민아 " );
		m_dicStringTable.Add("charactercontent_0006", "만화만 본다고\n엄마한테 맨날 혼남.\n부스트 충전 속도가 빠름.\n\n나를 누구라고 생각하느냐!!" );
		m_dicStringTable.Add("boost_speech_0006", "나를\n누구라고\n생각\n하느냐!!" );

		m_dicStringTable.Add("charactername_0007", "취두부 " );
		// This value starts and ends with line breaks, and those breaks are part of the text.
		m_dicStringTable.Add("charactercontent_0007", "\n냐옹~\n\n냐옹!!" );
		m_dicStringTable.Add("boost_speech_0007", "냐옹!! " );

		m_dicStringTable.Add("charactername_0008", "스벅잔 " );
		m_dicStringTable.Add("charactercontent_0008", "커피만 마신다고\n엄마한테 맨날 혼남." );
		m_dicStringTable.Add("boost_speech_0008", "커피\n한잔\n어때?" );

		m_dicStringTable.Add("charactername_0009", "유대위 " );
		m_dicStringTable.Add("charactercontent_0009", "잘생겼다고\n엄마한테 맨날 혼남.\n전체적인 능력치가 뛰어남.\n\n그냥 지나가는 운명은\n아니었나봅니다." );
		m_dicStringTable.Add("boost_speech_0009", "사과\n할까요?\n고백\n할까요?" );

		m_dicStringTable.Add("charactername_0010", "거븡이 " );
		m_dicStringTable.Add("charactercontent_0010", "느릿느릿해서\n엄마한테 맨날 혼남.\n천천히 마음의 여유를.." );
		m_dicStringTable.Add("boost_speech_0010", "천천히\n갑시다" );

		m_dicStringTable.Add("charactername_0011", "유모차 " );
		m_dicStringTable.Add("charactercontent_0011", "아기를 조심히 안다룬다고\n엄마한테 맨날 혼남.\n이 차에는 아기가 타고 있어요~" );
		m_dicStringTable.Add("boost_speech_0011", "\n으아앙~\n\n으아앙~\n" );

		m_dicStringTable.Add("charactername_0012", "김정으니 " );
		// The coin amounts and distances here are description text. The gameplay rules live
		// outside this class and are not read from these strings.
		m_dicStringTable.Add("charactercontent_0012", "핵만 만든다고\n엄마한테 맨날 혼남.\n3000미터 도달시\nEASY 10코인\nNORMAL 20코인\n획득" );
		m_dicStringTable.Add("boost_speech_0012", "나 좀\n내버려\n두라우!" );

		m_dicStringTable.Add("charactername_0013", "다이어터 " );
		m_dicStringTable.Add("charactercontent_0013", "살이 너무 많이 쪘다고\n엄마한테 맨날 혼남.\n2000미터마다\nEASY 1코인 획득\nNORMAL 2코인 획득" );
		m_dicStringTable.Add("boost_speech_0013", "내일부터\n다이어트\n해요" );

		m_dicStringTable.Add("charactername_0014", "붕붕이 " );
		m_dicStringTable.Add("charactercontent_0014", "과속한다고\n엄마한테 맨날 혼남.\n매우 빠르지만 덩치가 큼" );
		m_dicStringTable.Add("boost_speech_0014", "비켜요\n\n비켜요" );

		m_dicStringTable.Add("charactername_0015", "꼬망곰 " );
		m_dicStringTable.Add("charactercontent_0015", "둔하다고\n엄마한테 맨날 혼남." );
		m_dicStringTable.Add("boost_speech_0015", "나는\n둔하지\n않아!!" );

		
		m_dicStringTable.Add("charactername_0016", "꼬맹이" );
		m_dicStringTable.Add("charactercontent_0016", "밖에서 놀다 집에\n안들어온다고 맨날 혼남.\n\n몸이 작아 자동차에\n잘 부딛히지 않는다." );
		m_dicStringTable.Add("boost_speech_0016", "좀 더\n놀다\n들어갈께요!" );
		
		
		m_dicStringTable.Add("charactername_0017", "똑똑이" );
		m_dicStringTable.Add("charactercontent_0017", "공부만 한다고\n엄마한테 맨날 혼남.\n전교 비호감 1등\n\n게임 시작시\n보너스 300점" );
		m_dicStringTable.Add("boost_speech_0017", "공부가\n제일\n쉬워요!" );

		// This is the last entry of the set. Nothing after it in this method changes m_nTipMainCnt
		// or the table.
		m_dicStringTable.Add("ArcadeNotice", "ARCADE 모드는\n현재 테스트 중입니다.\n캐릭터의 스탯 미적용 및\n기록저장이 되지 않습니다." );
	}
	
	/// <summary>
	/// An alternative English set with different character names. It shares its keys with
	/// InitKorean and InitDefault, so it may only replace one of them in Init, never be added
	/// beside them.
	/// </summary>
	static void InitDefaultIndia()
	{
		// Uses the same keys as InitDefault for these entries. Running it after either other set
		// on the same table throws at this first Add.
		m_dicStringTable.Add("MainRankingTip", "Log in to Google Play Games to check your ranking!!");
		m_dicStringTable.Add("LoadingGame02", "Logging into Google Play Games..");
		m_dicStringTable.Add("FreeShop00_00", " Watch Video Ads");
		m_dicStringTable.Add("FreeShop01_00", "Sorry Mom\nFaceBook like");
		m_dicStringTable.Add("FreeShop01_01", "IxdeRen\nFaceBook like");
		m_dicStringTable.Add("FreeShop01_02", "IxdeRen\nTwitter Follow");
		m_dicStringTable.Add("FreeShop01_03", "More to be added");
		m_dicStringTable.Add("FreeBtnLabel", "Click here\nfor free charge");
		m_dicStringTable.Add("ShareFB_Err", "Check Internet connection or\nFacebook App is installed\nWill you install it?");
		m_dicStringTable.Add("ShareTwitter_Err", "Check Internet connection or\nTwitter app\nhas to be installed.\nWill you install it?");
		m_dicStringTable.Add("RankInfoLoadData", "Fetching");
		m_dicStringTable.Add("RankInfoFailLoadData", "Found no record");
		m_dicStringTable.Add("OptionBtnIntro", "Intro\nVideo");
		m_dicStringTable.Add("LoadingGame00", "Getting ready to run..");
		m_dicStringTable.Add("LoadingGame01", "Picking money to run..");
		m_dicStringTable.Add("ShopDetail00", "Get 300 coins" );
		m_dicStringTable.Add("ShopDetail01", "Get Bonus 10%  ( 900 + 90 )" );
		m_dicStringTable.Add("ShopDetail02", "Get Bonus 30%  ( 1500 + 450 )" );
		m_dicStringTable.Add("ShopDetail03", "Get Bonus 50%  ( 3000 + 1500 )" );
		m_dicStringTable.Add("ShopDetail04", "Get Bonus 100% ( 9000 + 9000 )" );
		m_dicStringTable.Add("ShopDetail05", "Get Bonus 200% ( 15000 + 30000 )" );
		m_dicStringTable.Add("Title", "Sorry Mom");
		m_dicStringTable.Add("TwitterMsg00", "Sorry Mom!! by IxdeRen");
		m_dicStringTable.Add("upgrade_experience00", "Watch Ads to get new characters");

		// The character blocks in this set cover indices 0000 to 0015, three keys each.
		m_dicStringTable.Add( "charactername_0000", "Raj" );
		m_dicStringTable.Add( "charactercontent_0000", "Loves Samosa.\nand hates Dal-Chawal.\nso gets scolded by mom everyday" );
		m_dicStringTable.Add( "boost_speech_0000", "Mom!!\nSorry\n" );
		
		m_dicStringTable.Add( "charactername_0001", "Ajay" );
		m_dicStringTable.Add( "charactercontent_0001", "Is lazy \nand gets shouted at by mom everyday\nDon't go faster than \n6km/hour." );
		m_dicStringTable.Add( "boost_speech_0001", "No over speeding!!" );
		
		m_dicStringTable.Add( "charactername_0002", "Sid" );
		m_dicStringTable.Add( "charactercontent_0002", "Never listens to mom\nand gets shouted at by mom everyday.\nHigh speed but\nskids to stop" );
		m_dicStringTable.Add( "boost_speech_0002", "Rock and Roll !!\nBaby~!" );
		
		m_dicStringTable.Add( "charactername_0003", "Jomby" );
		m_dicStringTable.Add( "charactercontent_0003", "Eats only dead women\nand shouted at by mom everyday.\nEven after being hit by a car\ncomes back to life once more" );
		m_dicStringTable.Add( "boost_speech_0003", "I am not gonna die!!" );
		
		m_dicStringTable.Add( "charactername_0004", "Roshini" );
		m_dicStringTable.Add( "charactercontent_0004", "Likes almonds only\nand scolded by mom everyday.\nNormal speed but\nbrakes well" );
		m_dicStringTable.Add( "boost_speech_0004", "Almonds are my favorite!!" );
		
		m_dicStringTable.Add( "charactername_0005", "Mr.Smell" );
		m_dicStringTable.Add( "charactercontent_0005", "Studious and serious \nand scolded by mom everyday.\nNormal..\nbut great at sudden braking" );
		m_dicStringTable.Add( "boost_speech_0005", "No time to clean up!!" );
		
		m_dicStringTable.Add( "charactername_0006", "Salman" );
		m_dicStringTable.Add( "charactercontent_0006", "Reads comic books only\nand scolded by mom everyday.\nBoosts and recharges rapidly.\n\nWho do you think I am!!" );
		m_dicStringTable.Add( "boost_speech_0006", "Who do you think I am!!" );
		
		m_dicStringTable.Add( "charactername_0007", "Mr. Gut" );
		m_dicStringTable.Add( "charactercontent_0007", "\nMeow~\n\nMeow!!" );
		m_dicStringTable.Add( "boost_speech_0007", "Meow!!" );
		
		m_dicStringTable.Add( "charactername_0008", "KaapiBucks" );
		m_dicStringTable.Add( "charactercontent_0008", "Drinks too much coffee\nand scolded by mom everyday." );
		m_dicStringTable.Add( "boost_speech_0008", "You want \nsome coffee?" );
		
		m_dicStringTable.Add( "charactername_0009", "Rishi" );
		m_dicStringTable.Add( "charactercontent_0009", "Looks handsome\nand scolded by mom everyday.\nSuper talented.\n\nOnly the Brave gets \nthe Handsome" );
		m_dicStringTable.Add( "boost_speech_0009", "Do you want my apology?\nor want my confession?" );
		
		m_dicStringTable.Add( "charactername_0010", "Shifu" );
		m_dicStringTable.Add( "charactercontent_0010", "Too slow\nand scolded by mom everyday.\nSlow and peaceful.." );
		m_dicStringTable.Add( "boost_speech_0010", "Let's go\nslowly" );
		
		m_dicStringTable.Add( "charactername_0011", "Buggy" );
		m_dicStringTable.Add( "charactercontent_0011", "Does not care for a baby carefully\nand scolded by mom everyday.\nBaby on board~" );
		m_dicStringTable.Add( "boost_speech_0011", "\nWaaa~\n\nWaaa~\n" );
		
		m_dicStringTable.Add( "charactername_0012", "Gabbar" );
		m_dicStringTable.Add( "charactercontent_0012", "Always making his own weapons\nand scolded by mom everyday.\nGet EASY 10 coinsand NORMAL 20 coins in every 3,000 meters" );
		m_dicStringTable.Add( "boost_speech_0012", "Leave me alone!" );
		
		m_dicStringTable.Add( "charactername_0013", "Ms.Moti" );
		m_dicStringTable.Add( "charactercontent_0013", "Very very healthy ~ \nand scolded by mom everyday.\nGet EASY 1 coin and NORMAL 2 coins in every 2,000 meters" );
		m_dicStringTable.Add( "boost_speech_0013", "Will go on diet from tomorrow" );
		
		m_dicStringTable.Add( "charactername_0014", "Mr. Jaldi" );
		m_dicStringTable.Add( "charactercontent_0014", "Overspeeds\nand scolded by mom everyday.\nVery fat and fas" );
		m_dicStringTable.Add( "boost_speech_0014", "Move away\n\nMove away" );
		
		m_dicStringTable.Add( "charactername_0015", "Bhalu" );
		m_dicStringTable.Add( "charactercontent_0015", "Silly and cute\nand scolded by mom everyday." );
		m_dicStringTable.Add( "boost_speech_0015", "I am not Silly!!" );

		// The option keys are added after the characters in this set but before them in the
		// others. The order of Add calls has no effect on lookups.
		m_dicStringTable.Add( "option_002", "Safe Zone" );
		m_dicStringTable.Add( "option_003", "I am not gonna die : " );
		m_dicStringTable.Add( "option_004", "Brake : " );
		m_dicStringTable.Add("boost_speech_mom", "Freeze!!");

		// This set adds the three Tip_main_ keys without assigning m_nTipMainCnt. The count keeps
		// whatever value it had before the call, which is 0 on a fresh run.
		m_dicStringTable.Add( "Tip_main_000", "Once you excel EASY mode\nMove to NORMAL to compete with others!!" );
		m_dicStringTable.Add( "Tip_main_001", "Earn more rewards \nby watching Ads 5 times!" );
		m_dicStringTable.Add( "Tip_main_002", "If your game is slow\nchange to low configuration in settings." );
		
		m_dicStringTable.Add( "Tip_upgrade_000", "Grow your character\nwith bonus coins!!" );
		m_dicStringTable.Add( "Tip_upgrade_001", "Experience new characters\n and their skills!!" );
		
		m_dicStringTable.Add( "Tip_accelerator_000", "Press the button to move forward.\nRelease it to stop." );
		m_dicStringTable.Add( "Tip_accelerator_001", "Your mom will catch up.\nRun faster!!" );
		m_dicStringTable.Add( "Tip_accelerator_002", "Keep running to get your boost!" );
		
		m_dicStringTable.Add("Btn_Ads_000", "Free Gift\n\n");
		m_dicStringTable.Add("Btn_Ads_001", "Watch\nAds\n");
		m_dicStringTable.Add("Btn_Ads_002", "Next\nBonus\n");
		
		
		// This is the same key as in the other sets, so a button reading it shows this set's label
		// when this set is loaded.
		m_dicStringTable.Add("Btn_Gacha", "Choose character" );

		m_dicStringTable.Add("GachaLevelUpTitle", "Double bonus" );
		m_dicStringTable.Add("GachaLevelUpExplain", "Choose one" );
		m_dicStringTable.Add("GachaLevelUpReturnCoin", "Convert to Coins" );
		m_dicStringTable.Add("GachaLevelUpLucky00", "Wow" );
		m_dicStringTable.Add("GachaLevelUpLucky01", "Whoa" );
		
		

		m_dicStringTable.Add("Speed", "Speed" );
		m_dicStringTable.Add("Damping", "Skid" );

		
		// The review-prompt group uses keys 000 to 005, matching the other two sets.
		m_dicStringTable.Add( "NoticeReview_000", "Wow. This game is a lot of fun!!" );
		m_dicStringTable.Add( "NoticeReview_001", "If you enjoy the game" );
		m_dicStringTable.Add( "NoticeReview_002", "remember to rate and review us!!" );
		m_dicStringTable.Add( "NoticeReview_003", "I am not gonna listen to mom (no review)");
		m_dicStringTable.Add( "NoticeReview_004", "Remind me later" );
		m_dicStringTable.Add( "NoticeReview_005", "I am a good kid who always listen to my mom!!\n\n( write )"  );
		
		
		m_dicStringTable.Add( "NoticeQuit_000", "I am gonna quit playing!!" );
		m_dicStringTable.Add( "NoticeQuit_001", "Will try new games" );
		m_dicStringTable.Add( "NoticeQuit_002", "Continue" );
		m_dicStringTable.Add( "NoticeQuit_003", "Will play other games" );
		m_dicStringTable.Add( "NoticeQuit_004", "Stop" );
		
		m_dicStringTable.Add( "Newspaper_000", "Meter" );
		m_dicStringTable.Add( "Newspaper_001", "Running blindly to escape his mom's shouting" );
		m_dicStringTable.Add( "Newspaper_002", "Runner : " );
		
		m_dicStringTable.Add( "NotificationMsg00", "Run away!! Your mom's crazy!!" );
		m_dicStringTable.Add( "NotificationMsg01", "Your mom is worried about you. She's missing you.." );
		m_dicStringTable.Add( "NotificationMsg02", "Mom said she loves you.." );
		m_dicStringTable.Add( "NotificationMsg03", "Mom and Dad. I love you.." );

		// The speech keys 000 to 006 keep the same numbering as the other sets.
		m_dicStringTable.Add( "CartoonSpeech000", "으악!!\n또\n김치야!!" );
		m_dicStringTable.Add( "CartoonSpeech001", "이색퀴가!" );
		m_dicStringTable.Add( "CartoonSpeech002", "어디서\n반찬\n투정이야!" );
		m_dicStringTable.Add( "CartoonSpeech003", "이 놈의 집구석\n나가 버리겠어!!" );
		m_dicStringTable.Add( "CartoonSpeech004", "아뉘!\n저놈의\n색퀴가!!" );
		m_dicStringTable.Add( "CartoonSpeech005", "엄마!!\n잘못\n했어요!!" );
		m_dicStringTable.Add( "CartoonSpeech006", "거기\n안서?!" );
		
		m_dicStringTable.Add( "LanguageExplain000", "언어 설정은 선택 후에 게임을\n다시 실행해주셔야 적용됩니다." );
		
		
		
		// CharacterInfo000 to 002 are present here as in the other sets.
		m_dicStringTable.Add( "CharacterInfo000", "NAME" );
		m_dicStringTable.Add( "CharacterInfo001", "Character Info" );
		m_dicStringTable.Add( "CharacterInfo002", "엄마와의 거리" );
		
		
		


	}

	
	/// <summary>
	/// This is the English set. Init loads it for id 1 and for every unrecognised id. Like
	/// InitKorean, it may only be added once to a table and never together with another language
	/// set, because every key it adds also appears in them.
	/// </summary>
	static void InitDefault()
	{
		// If any key here already exists, the Add throws, which happens when a set was loaded
		// earlier in the same table.
		m_dicStringTable.Add("MainRankingTip", "Log in to Google Play Games to check your ranking!!");
		m_dicStringTable.Add("LoadingGame02", "Logging into Google Play Games..");
		m_dicStringTable.Add("FreeShop00_00", "Watch Video Ads");
		m_dicStringTable.Add("FreeShop01_00", "Sorry Mom\nFaceBook Like ");
		m_dicStringTable.Add("FreeShop01_01", "TEAM BRIGHTFOX\nFaceBook Like");
		m_dicStringTable.Add("FreeShop01_02", "TEAM BRIGHTFOX\nTwitter Follow");
		m_dicStringTable.Add("FreeShop01_03", "More to be added");
		m_dicStringTable.Add("FreeBtnLabel", "Free\nCoins");
		m_dicStringTable.Add("ShareFB_Err", "Check Internet Connection or\nFaceBook App is installed\nWill you install it?");
		m_dicStringTable.Add("ShareTwitter_Err", "Check Internet Connection or\nTwitter App is installed\nWill you install it?");
		m_dicStringTable.Add("RankInfoLoadData", "Fetching");
		m_dicStringTable.Add("RankInfoFailLoadData", "Found no record");
		m_dicStringTable.Add("OptionBtnIntro", "Intro\nVideo");
		m_dicStringTable.Add("LoadingGame00", "Getting ready to run..");
		m_dicStringTable.Add("LoadingGame01", "Picking money to run..");
		m_dicStringTable.Add("ShopDetail00", "Get 300 Coins" );
		m_dicStringTable.Add("ShopDetail01", "Get Bonus 10% ( 900 + 90 ) " );
		m_dicStringTable.Add("ShopDetail02", "Get Bonus 30% ( 1500 + 450 ) " );
		m_dicStringTable.Add("ShopDetail03", "Get Bonus 50% ( 3000 + 1500 ) " );
		m_dicStringTable.Add("ShopDetail04", "Get Bonus 100% ( 9000 + 9000 ) " );
		m_dicStringTable.Add("ShopDetail05", "Get Bonus 200% ( 15000 + 30000 ) " );
		m_dicStringTable.Add("Title", "Sorry Mom");
		m_dicStringTable.Add("TwitterMsg00", "Sorry Mom!! by TEAM BRIGHTFOX ");
		// Each set has its own wording for this key, and only the loaded set's text is ever
		// visible.
		m_dicStringTable.Add("upgrade_experience00", "Watch Ad to play this character once");


		m_dicStringTable.Add( "option_002", "Safe Zone" );
		m_dicStringTable.Add( "option_003", "Never Die :  " );
		m_dicStringTable.Add( "option_004", "Brake :  " );
		m_dicStringTable.Add("boost_speech_mom", "Stop right there!");

		// The count is set before the tip keys are added, and it must equal the number of
		// Tip_main_ entries below, which is 3.
		m_nTipMainCnt = 3;

		// These are tips 000 to 002, one for each count step. A fourth tip would need key 003 and
		// a count of 4.
		m_dicStringTable.Add( "Tip_main_000", "Once you excel EASY mode\nMove to NORMAL to compete with others!!" );
		m_dicStringTable.Add( "Tip_main_001", "Earn more rewards\nby watching ads 5 times!" );
		m_dicStringTable.Add( "Tip_main_002", "If your game is slow\nchange to low configuration in settings." );
		
		m_dicStringTable.Add( "Tip_upgrade_000", "Grow your character\nwith bouns coins!!" );
		m_dicStringTable.Add( "Tip_upgrade_001", "Experience new characters\nand their skills!!" );
		
		m_dicStringTable.Add( "Tip_accelerator_000", "Press the button to move forward.\nRelease it to stop" );
		m_dicStringTable.Add( "Tip_accelerator_001", "Your mom will catch up.\nRun faster!!" );
		m_dicStringTable.Add( "Tip_accelerator_002", "Keep running to get your boost!" );

		// This is the same trailing-"\n" layout as the Korean labels, so the buttons receive text
		// with identical line structure.
		m_dicStringTable.Add("Btn_Ads_000", "Free Gift\n\n");
		m_dicStringTable.Add("Btn_Ads_001", "Watch Ads\nGet\nSnack\n");
		m_dicStringTable.Add("Btn_Ads_002", "Next\nBouns\n");
		m_dicStringTable.Add("Btn_Gacha", "Draw\n\nCharacter" );

		m_dicStringTable.Add("GachaLevelUpTitle", "Double Bonus" );
		m_dicStringTable.Add("GachaLevelUpExplain", "Choose one" );
		m_dicStringTable.Add("GachaLevelUpReturnCoin", "Convert to Coins" );
		m_dicStringTable.Add("GachaLevelUpLucky00", "Lucky!" );
		m_dicStringTable.Add("GachaLevelUpLucky01", "Awesome!" );
		
		

		m_dicStringTable.Add("Speed", "Speed" );
		m_dicStringTable.Add("Damping", "braking" );

		
		// The "\n" breaks here set the line layout of the review prompt for this language.
		m_dicStringTable.Add( "NoticeReview_000", "Wow!\nThis game is\na log of fun!!" );
		m_dicStringTable.Add( "NoticeReview_001", "If you enjoy\nthe game" );
		m_dicStringTable.Add( "NoticeReview_002", "remember\nto rate and\nreview us!!" );
		m_dicStringTable.Add( "NoticeReview_003", "I am not gonna listen to mom!\n(no review)");
		m_dicStringTable.Add( "NoticeReview_004", "Remind me later" );
		m_dicStringTable.Add( "NoticeReview_005", "I am a good kid who\nalways listen to my mom!!\n\n( write )"  );
		
		
		// The quit prompt keys 000 to 004 match the Korean set one for one.
		m_dicStringTable.Add( "NoticeQuit_000", "I am\ngonna quit\ngame!!" );
		m_dicStringTable.Add( "NoticeQuit_001", "Will\ntry\nnew\ngames!!" );
		m_dicStringTable.Add( "NoticeQuit_002", "Continue" );
		m_dicStringTable.Add( "NoticeQuit_003", "Will\n\nplay\n\nother games" );
		m_dicStringTable.Add( "NoticeQuit_004", "Quit game" );
		
		m_dicStringTable.Add( "Newspaper_000", "Meter" );
		m_dicStringTable.Add( "Newspaper_001", "Running blindly to escape his mom's shouting" );
		m_dicStringTable.Add( "Newspaper_002", "Runner :  " );
		
		m_dicStringTable.Add( "NotificationMsg00", "Run away!! Your mom's crazy!!" );
		m_dicStringTable.Add( "NotificationMsg01", "Your mom is worried about you. She's missing you" );
		m_dicStringTable.Add( "NotificationMsg02", "Mom said she loves you.." );
		m_dicStringTable.Add( "NotificationMsg03", "Mom and Dad. I love you.." );
		
		// The English speech lines carry no "\n", so each one is stored as a single line.
		m_dicStringTable.Add( "CartoonSpeech000", "Aaack!! Broccoli again?" );
		m_dicStringTable.Add( "CartoonSpeech001", "Why you...!" );
		m_dicStringTable.Add( "CartoonSpeech002", "Don't be picky!" );
		m_dicStringTable.Add( "CartoonSpeech003", "I can't take this anymore!" );
		m_dicStringTable.Add( "CartoonSpeech004", "What? You little rascal!" );
		m_dicStringTable.Add( "CartoonSpeech005", "Mom!! I'm sorry!!" );
		m_dicStringTable.Add( "CartoonSpeech006", "Stop right there!" );
		
		// Its wording matches SetGameLanguage's behaviour: a new choice only takes effect on the
		// next Init.
		m_dicStringTable.Add( "LanguageExplain000", "Language setting is applied\nwhen you restart the game after language selction." );

		
		m_dicStringTable.Add( "CharacterInfo000", "Name" );
		m_dicStringTable.Add( "CharacterInfo001", "Character Info" );
		m_dicStringTable.Add( "CharacterInfo002", "Distance from Mom" );



		// The ad-bonus, help and block-bonus keys below are also defined in InitKorean.
		// GetLanguage returns the marker text for any of them that a loaded set lacks.
		m_dicStringTable.Add("AdsBonusTitle", "Ad View Bonus" );
		m_dicStringTable.Add("AdsBonusGet", "Get Bonus" );

		m_dicStringTable.Add("Help", "Help" );
		

		// "1 to 3" is description text only. This class holds no reward logic.
		m_dicStringTable.Add("HelpBlock", "Get tasty snacks to raise your character stats\n\n 1 to 3 random snacks are given after each ad view\n\nYou can also get them via achievements.");
		m_dicStringTable.Add("BlockBonusName000", "Running Practice" );
		m_dicStringTable.Add("BlockBonusExplain000", "Increases the speed of all characters" );
		
		// The block bonuses are paired as BlockBonusName00n and BlockBonusExplain00n, with n from
		// 0 to 3 in both sets.
		m_dicStringTable.Add("BlockBonusName001", "Social Studies" );
		m_dicStringTable.Add("BlockBonusExplain001", "Increases the brakes of all characters" );
		
		m_dicStringTable.Add("BlockBonusName002", "Math Studies" );
		m_dicStringTable.Add("BlockBonusExplain002", "Increases initial score." );
		
		m_dicStringTable.Add("BlockBonusName003", "Dash Practice" );
		m_dicStringTable.Add("BlockBonusExplain003", "Increases booster recharge speed" );


		// This keeps the single "{0}" slot of the Korean value but has no trailing unit. For
		// example, formatting it with 500 gives "Bouns 500".
		m_dicStringTable.Add("TodayBonus", "Bouns {0}" ); //0 점수
		m_dicStringTable.Add("TodayTitle", "Today's Character" );



		// For example, string.Format(GetLanguage("GameAchievement000"), 10) yields "Play 10 times
		// on Easy mode." Passing no argument to string.Format for a "{0}" slot throws
		// FormatException.
		m_dicStringTable.Add("GameAchievement000", "Play {0} times on Easy mode." ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement001", "Gain a total of {0} points on Easy mode." ); //0 점수
		m_dicStringTable.Add("GameAchievement002", "Play {0} times on Normal mode." ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement003", "Gain a total of {0} points on Normal mode." ); //0 점수
		m_dicStringTable.Add("GameAchievement004", "Play {0} times as Today's Character." ); //0 플레이 횟수
		m_dicStringTable.Add("GameAchievement005", "View Video Ads {0} times." ); //0 시청 횟수
		m_dicStringTable.Add("GameAchievement006", "Gain a total of {0} coins." ); //0 코인 획득량
		m_dicStringTable.Add("GameAchievement007", "Gain large coins {0} times" ); //0 코인 획득량



		// The character blocks run from 0000 to 0017 here too, with three keys per index, so any
		// index that exists in InitKorean resolves here as well.
		m_dicStringTable.Add("charactername_0000", "Really" );
		m_dicStringTable.Add("charactercontent_0000", "Loves hamburger and hates broccoli.\nAlways scolded by mom." );
		m_dicStringTable.Add("boost_speech_0000", "Mom!!\nI’m\nsorry!!" );
		
		m_dicStringTable.Add("charactername_0001", "Paulice" );
		m_dicStringTable.Add("charactercontent_0001", "Always scolded by mom for not patrolling enough. Can limit the speed of nearby cars by 6 km." );
		m_dicStringTable.Add("boost_speech_0001", "No speeding!" );
		
		m_dicStringTable.Add("charactername_0002", "Punk Rock" );
		m_dicStringTable.Add("charactercontent_0002", "Always scolded by mom for everything. Has high speed but weak brakes." );
		m_dicStringTable.Add("boost_speech_0002", "Rock and roll, baby!!" );
		
		m_dicStringTable.Add("charactername_0003", "Zombo" );
		m_dicStringTable.Add("charactercontent_0003", "Always scolded by mom for playing with human. Can revive once after being hit by a car." );
		m_dicStringTable.Add("boost_speech_0003", "I want to play with human!" );
		
		m_dicStringTable.Add("charactername_0004", "Sunny" );
		m_dicStringTable.Add("charactercontent_0004", "Always scolded by mom for liking cats. Has average speed but great brakes." );
		m_dicStringTable.Add("boost_speech_0004", "Cats are my life!!" );
		
		m_dicStringTable.Add("charactername_0005", "Dr. Armpit" );
		m_dicStringTable.Add("charactercontent_0005", "Always scolded by mom for researhing without showers. Average, but can brake instantly." );
		m_dicStringTable.Add("boost_speech_0005", "No time for showers!!" );
		
		m_dicStringTable.Add("charactername_0006", "Mina" );
		m_dicStringTable.Add("charactercontent_0006", "Always scolded by mom for reading comics. Has quick boost recharge speed.\n\nWho the hell do you think I am?" );
		m_dicStringTable.Add("boost_speech_0006", "Who the hell do you think I am?" );
		
		m_dicStringTable.Add("charactername_0007", "Stinky Tofu" );
		m_dicStringTable.Add("charactercontent_0007", "\nMeow~\n\nMeow!!" );
		m_dicStringTable.Add("boost_speech_0007", "Meow!!" );
		
		m_dicStringTable.Add("charactername_0008", "Stellabucks" );
		m_dicStringTable.Add("charactercontent_0008", "Always scolded by mom for drinking coffee." );
		m_dicStringTable.Add("boost_speech_0008", "How about a cup of joe?" );
		
		m_dicStringTable.Add("charactername_0009", "Captain Yu" );
		m_dicStringTable.Add("charactercontent_0009", "Always scolded by mom for being handsome. Has great overall stats.\n\nHe is destined to be yours." );
		m_dicStringTable.Add("boost_speech_0009", "Shall I apologize...or confess my love?" );
		
		m_dicStringTable.Add("charactername_0010", "Turtlo" );
		m_dicStringTable.Add("charactercontent_0010", "Always scolded by mom for being slow. Gotta take it easy..." );
		m_dicStringTable.Add("boost_speech_0010", "Let's go slow." );
		
		m_dicStringTable.Add("charactername_0011", "Nanny" );
		m_dicStringTable.Add("charactercontent_0011", "Always scolded by mom for not taking care of the baby. Baby on board!" );
		m_dicStringTable.Add("boost_speech_0011", "\nWaaaaaaah!\n\nWaaaaaaaah!" );
		
		m_dicStringTable.Add("charactername_0012", "Kim Jong Uni" );
		m_dicStringTable.Add("charactercontent_0012", "Always scolded by mom for making nuclear missiles. Gains 10 coins after reaching 3,000 meters in Easy mode, and 20 coins in Normal mode." );
		m_dicStringTable.Add("boost_speech_0012", "Leave me alone, comrade!" );
		
		m_dicStringTable.Add("charactername_0013", "Die Utter" );
		m_dicStringTable.Add("charactercontent_0013", "Always scolded by mom for being chubby. Gain 1 coin after reaching 2,000 meters in Easy mode, and 2 coins in Normal mode." );
		m_dicStringTable.Add("boost_speech_0013", "I'll start my diet tomorrow." );
		
		m_dicStringTable.Add("charactername_0014", "Zoomzoom" );
		m_dicStringTable.Add("charactercontent_0014", "Always scolded by mom over speeding. Really fast, but huge." );
		m_dicStringTable.Add("boost_speech_0014", "Move out of the way!" );
		
		m_dicStringTable.Add("charactername_0015", "Baby Bear" );
		m_dicStringTable.Add("charactercontent_0015", "Always scolded by mom for being clumsy." );
		m_dicStringTable.Add("boost_speech_0015", "I am not clumsy!!" );
		
		
		// Indices 0016 and 0017 complete the 18-character range shared with InitKorean.
		m_dicStringTable.Add("charactername_0016", "Kiddo" );
		m_dicStringTable.Add("charactercontent_0016", "Always scolded by mom for playing outside for too long. Less likely to be hit by cars due to his small size." );
		m_dicStringTable.Add("boost_speech_0016", "I'll be home after play!" );
		
		
		m_dicStringTable.Add("charactername_0017", "Egghead" );
		m_dicStringTable.Add("charactercontent_0017", "Always scolded by mom for studying. He is the least popular kid in his school. Gain a starting bouns of 300 points at the start of each game." );
		m_dicStringTable.Add("boost_speech_0017", "Studying is the easiest thing to do!" );

		// This is the final entry. After it, the table holds the shared entries, the event notice
		// and this set, and Init returns.
		m_dicStringTable.Add("ArcadeNotice", "Sorry. ARCADE Mode is being tested. This does not apply to the current character stats and the current record is not saved." );
	}
}
