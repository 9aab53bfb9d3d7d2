/*
 * Runs a Unity endless-runner session: Start chains through NextLoading (or first-launch cartoon),
 * ReceiveBilling and ReceiveLogin, which starts the GameProcess coroutine; Init then resets
 * per-run state from the played character's stats and bonuses. Update moves player and camera
 * forward by m_fAcceleration according to nState (0 ready, 1 speeding up, 2 running, 3 slowing),
 * which the accelerator press and release handlers set. GameProcess reads the player's z to derive
 * score, distance to the chasing mom, road loading, snow and boost start, while BoostOn and
 * GameOver also write m_fAcceleration and nState and share the m_bBreak and m_bWaitAgain flags.
 */
using UnityEngine;
using System.Collections;

public class CGamePlayManager : MonoBehaviour {
	public GameObject m_goGameModule;

	// Ver
	public UILabel m_uiLabelVer;
		
	// Stage
	public CStageManager m_cStageManager;

	// Score
	public UILabel m_uiLabelScore;
	public UILabel m_uiLabelCoin;		// 코인 연출
	
	// Coin
	public GameObject[] m_goCoin = new GameObject[2];

	// Player
	public GameObject m_goPlayer;
	/// <summary>
	/// Set in NextLoading for the character in use, then replaced in Init by the character actually
	/// played; Update and CharactersMove move whichever one it holds.
	/// </summary>
	private CPlayerManager m_cPlayerManager;

	// Camera
	public GameObject m_goMainCamera;
	/// <summary>
	/// Camera start position, captured once in NextLoading and restored by every Init.
	/// </summary>
	private Vector3 m_vecCameraPoz;
	/// <summary>
	/// Working camera position whose z grows by exactly the player's step, so the camera keeps a
	/// fixed offset from the player.
	/// </summary>
	private Vector3 m_vecNowCameraPoz;

	// Bonus
	private int m_nBonusScore;

	//UI
	public GameObject m_goMom;
	public GameObject m_goUIDistance;
	public UILabel m_uiLabelDistance;

	public UILabel m_uiLabelBest;
	public GameObject m_goBestBar;
	public GameObject m_goBtnBreak;
	public UILabel m_uiLabelBreakCnt;

	//Sound
	public CSoundsManager m_cSoundsManager;

	//Boost
	public GameObject m_goBoostGage;
	public UISprite m_uiSpriteBoostOn;
	public GameObject m_goUICartoon;

	//Button
	public UILabel m_uiLabelStats;

	public UILabel m_uiLabelGameLevel;

	public GameObject m_goBtnTestDel;

	public UISprite m_uiSpriteBtnAccelerator;
	public GameObject m_goBtnAccelerator;
	public GameObject m_goBtnAcceleratorArrow;
	public GameObject m_goBtnGPGLogin;
	public UILabel m_uiLabelRankingTip;

	public GameObject m_goButtons;

	//Cutin
	public GameObject m_goBGCutin;
	public GameObject m_goCutin;
	public GameObject m_goCutinSpeech;

	public GameObject m_goMomCutin;
	public UILabel m_uiLabelMomBubbleSpeech;

	public GameObject m_goMsgBoard;

	public GameObject m_goRankBoard;
	public UILabel m_uiLabelLog;

	public UISprite m_uiSpriteGameCenter;

	// effect
	private CFXManager m_cFXManager;

	//Acceleration
	private float m_fAcceleration = 0;

	//Common
	private int nState;
	/// <summary>
	/// Number of 6.4-unit road segments the player has passed this run; GameProcess requests new
	/// roads from the third one on.
	/// </summary>
	private int m_nPlayerScoreIndex;
	private float m_fMomTime;
	/// <summary>
	/// False until the first PLAY frame of GameProcess, which uses it so the mom's Run is called
	/// only once per run.
	/// </summary>
	private bool m_bMomStart;
	/// <summary>
	/// Score is player z times 10, truncated, plus m_nBonusScore.
	/// </summary>
	private int m_nScore;
	/// <summary>
	/// Pixel span of the distance gauge, set to 265 in ReceiveLogin and used to map a 0 to 20 metre
	/// gap onto it.
	/// </summary>
	private float m_fDistanceInterval;
	/// <summary>
	/// Revives left after a car hit, taken from character option 3 and forced to 0 in arcade.
	/// </summary>
	private int m_nAgainCnt;
	/// <summary>
	/// True after a car hit used a revive; the next accelerator press calls PlayAgain.
	/// </summary>
	private bool m_bWaitAgain;
	/// <summary>
	/// Break presses left, from character option 4.
	/// </summary>
	private int m_nBreakCnt;
	/// <summary>
	/// While true, accelerator presses are ignored and the next release only clears this flag.
	/// </summary>
	private bool m_bBreak;
	/// <summary>
	/// Guards FootStepProcess so only one instance is started at a time.
	/// </summary>
	private bool m_bIsFootStepProcess;

	/// <summary>
	/// Top running speed; overwritten in Init from Config.GetSpeedValue.
	/// </summary>
	private float m_fMaxSpeed = 6;
	/// <summary>
	/// Speed gained or lost per second while speeding up or slowing; overwritten in Init.
	/// </summary>
	private float m_fGoSpeed = 5;

	//Boost
	private float m_fBoostSpeed;

	//DayNight
	public Light m_lightMain;
	private bool m_bIsNight;
	private float m_fDayNightTime;
	/// <summary>
	/// Day and night fields are reset by Init.
	/// </summary>
	private int m_nDayNightState;

	private int m_nPlayCharacter;

	/// <summary>
	/// Last 1000-point distance step reached, compared with the integer step in GameProcess.
	/// </summary>
	private float m_nDistanceIdx;

	/// <summary>
	/// Player z times 10, truncated, without bonuses.
	/// </summary>
	private int m_nDistance;


	#region # Mono
	/// <summary>
	/// Runs once at scene start and sets up UI, popups and notifications before either showing the
	/// cartoon or calling NextLoading.
	/// </summary>
	void Start (){
		
		Application.targetFrameRate = 60;

		// Version Check
		m_uiLabelVer.text = "Ver. " + Config.GetVer();

		// Live : Log Label Off
		if (Config.GetVerLive() == true)
		{
			// Live : Debug Button Off
			if (m_goBtnTestDel.activeSelf == true)
			{
				// Live builds hide the debug button and the log label.
				m_goBtnTestDel.SetActive(false);
			}

			// Log Label Off
			m_uiLabelLog.enabled = false;
		}

		// Event
		CUserInfo.SetEventCoin(1.0f);

		// GoogePlay
		m_uiSpriteGameCenter.spriteName = "btn_googleplay";

		// Button Off
		if (m_goButtons.activeSelf == true)
		{
			m_goButtons.SetActive(false);
		}

		// Button Off
		if (m_goBtnGPGLogin.activeSelf == true)
		{
			m_goBtnGPGLogin.SetActive(false);
		}

		// UI Main Manager Init
		GameObject.FindGameObjectWithTag("UIMain").GetComponent<CUIMainManager>().Init();

		// Popup Manager Init
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().Init();

		// Boost Cutin Mom - Speech
		m_uiLabelMomBubbleSpeech.text = CLanguageManager.GetLanguage("boost_speech_mom");

		// Notification Manager
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CNotificationManager>().Init();
		
		// On the first app launch the cartoon is shown and NextLoading is not called here.
		if (CUserInfo.GetPlayAppCnt() == 0)
		{
			m_goUICartoon.GetComponent<CUICartoonManager>().Show(true);
		}
		else
		{
			NextLoading();
		}

	}
		
	/// <summary>
	/// Counts this launch, starts music, ads, objects, stage and effects, looks up the player, then
	/// hands on to ReceiveBilling; the ranking tip label shows each loading step.
	/// </summary>
	public void NextLoading(){

		// AppCnt
		CUserInfo.AddPlayAppCnt();

		// BGM
		m_cSoundsManager.PlayBGM();

		// Ranking Tip
		m_uiLabelRankingTip.text = CLanguageManager.GetLanguage("LoadingGame00");		// Google play
		
		// Ads
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CAdsManager>().InitAds();

		// Objects
		GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CObjectManager>().InitObjectManager();

		// Stage
		GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CStageManager>().InitStageManager();

		// FX
		m_cFXManager = GameObject.FindGameObjectWithTag("FXManager").GetComponent<CFXManager>();
		// Stored because the footstep and boost coroutines use it later.
		m_cFXManager.Init();
		
		// Player
		m_uiLabelStats.text = "";
		// Shows the label for the current difficulty.
		UpdateMode();
		
		m_uiLabelScore.text = "0";

		int nPlayerIdx = CUserInfo.GetUsingCharacter();

		// Player
		m_goPlayer = GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CObjectManager>().GetPlayer(nPlayerIdx);
		// Player chosen by GetUsingCharacter; Init may swap it for an experience character.
		m_cPlayerManager = m_goPlayer.GetComponent<CPlayerManager>();
		
		// Camera
		m_vecCameraPoz = m_goMainCamera.transform.localPosition;
		// Working position starts equal to the saved one.
		m_vecNowCameraPoz = m_vecCameraPoz;
		
		// InApp - Google play
		m_uiLabelRankingTip.text = CLanguageManager.GetLanguage("LoadingGame01");		// Initialize InApp
		
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CInAppManager>().InitInApp();
				
		// Called directly, so loading continues without waiting on anything.
		ReceiveBilling();
	}


	/// <summary>
	/// Dims the accelerator sprite and starts the social login; with auto-login set GPGLogin(true)
	/// is used, otherwise ReceiveLogin(false, true) finishes startup at once with the login button
	/// shown.
	/// </summary>
	public void ReceiveBilling(){

		m_uiSpriteBtnAccelerator.alpha = 0.5f;

		// Social
		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().InitLogin();

		m_uiLabelRankingTip.text = CLanguageManager.GetLanguage("LoadingGame02");		// Google play Game Service Login

		if (CSystemConfig.IsGamePlayLogin() == true)
		{
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CSocialManager>().GPGLogin(true);
		}
		else
		{
			ReceiveLogin(false, true);
		}
	}

	// GPGLogin
	public void ReceiveLogin(bool bLogin = false, bool bInit = false){

		if (bLogin == false)
		{
			// Ranking Tip
			m_uiLabelRankingTip.text = CLanguageManager.GetLanguage("MainRankingTip");

			// Button
			if (m_goBtnGPGLogin.activeSelf == false)
			{
				m_goBtnGPGLogin.SetActive(true);
			}
		}
		else
		{
			// Button
			if (m_goBtnGPGLogin.activeSelf == true)
			{
				m_goBtnGPGLogin.SetActive(false);
			}
		}

		if (bInit == false)
		{
			// Button-only call; the rest is startup work.
			return ;
		}

		// Module Assemble
		m_fDistanceInterval = 265;

		// Game Process
		StartCoroutine("GameProcess");

		// Button
		if (m_goButtons.activeSelf == false)
		{
			// Game buttons hidden in Start are shown once startup completes.
			m_goButtons.SetActive(true);
		}


		// CHECK Event
		if (GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CEventManager>().CheckEvent(0) < 10)
		{
			// An event check value below 10 shows the event popup and raises the event coin factor
			// from the 1.0 set in Start to 2.
			GameObject.FindGameObjectWithTag("UIMain").GetComponent<CUIMainManager>().ShowEventPopup();
		
			CUserInfo.SetEventCoin(2);
		}
	}


	/// <summary>
	/// Resets all per-run state: camera, character and bonuses, best-score bar, revives, breaks,
	/// boost gauge and cutin art; it calls Init on the player manager held before it is looked up
	/// again below.
	/// </summary>
	public void Init()
	{
		//Player
		m_cPlayerManager.Init();
		
		// Camera
		m_goMainCamera.transform.localPosition = m_vecCameraPoz;
		m_vecNowCameraPoz = m_vecCameraPoz;

		m_nPlayerScoreIndex = 0;

		m_fAcceleration = 0;

		GameObject.FindGameObjectWithTag("UICommonInGame").GetComponent<CUICommonInGameManager>().ShowAccelerator();
		GameObject.FindGameObjectWithTag("UICommonInGame").GetComponent<CUICommonInGameManager>().ShowTip();

		GameObject.FindGameObjectWithTag("UIReady").GetComponent<CUIReadyManager>().InitTodayCharacter();

		// Character
		int nPlayCharacter = 0;

		if (CUserInfo.IsExperience() == true)
		{
			// An experience character, when present, is played instead of the one in use.
			nPlayCharacter = CUserInfo.UseExperience();
		}
		else
		{
			nPlayCharacter = CUserInfo.GetUsingCharacter();
		}

		m_nPlayCharacter = nPlayCharacter;
		
		// Distance - score
		m_nScore = 0;

		// Bonus
		m_nBonusScore = 0;

		// Bonus BlockBonus
		if (CBlockBonusInfo.GetBlockBonusLevel(BONUSTYPE.START) > 0)
		{
			// Starting bonus stacks: for example START value 50, today's-character point 100 and
			// character 17 outside arcade add 300, so the score starts at 450.
			m_nBonusScore = CBlockBonusInfo.GetBlockBonusNowValue(BONUSTYPE.START);
		}

		// Bonus Today character
		if (nPlayCharacter == CUserInfo.GetDayCharacter())
		{
			m_nBonusScore += CUserInfo.GetDayPoint();

			// Achievement - Day Play
			CAchievementsInfo.AddAchievementValue(4, 1);
		}
		
		// Bonus Herb
		if (nPlayCharacter == 17 && CUserInfo.GetGameLevel() != 10)
		{
			m_nBonusScore += 300;
		}


		// Bonus
		m_nScore += m_nBonusScore;

		// Score label starts at the bonus, not at zero.
		m_uiLabelScore.text = m_nScore.ToString();

		// Best 
		int nBestScore = 0;
		// Best score per level; any level other than 0, 1 and 10 shows 0.
		if (CUserInfo.GetGameLevel() == 0)
		{
			nBestScore = CUserInfo.GetBestScoreEasy();
		}
		else if (CUserInfo.GetGameLevel() == 1)
		{
			nBestScore = CSystemConfig.GetBestScore();
		}
		else if (CUserInfo.GetGameLevel() == 10)
		{
			nBestScore = CUserInfo.GetBestScoreArcade();
		}
		
		m_uiLabelBest.text = nBestScore.ToString();
		
		// Accelerator
		if (m_goBtnAccelerator.activeSelf == false)
		{
			m_goBtnAccelerator.SetActive(true);
		}

		//Button Tip
		TipDisplay();


		// Mom
		m_fMomTime = 0;
		m_bMomStart = false;

		m_goMom.GetComponent<CMomManager>().Init();


		if (nBestScore <= 0)
		{
			// No best score yet, so the bar is moved far out of view.
			m_goBestBar.transform.localPosition = new Vector3(9999, 9999, 9999); ;
		}
		else
		{
			// Bar z matches where the score reaches the best: best 1200 with bonus 200 gives (1200
			// - 200) / 10 = 100 units.
			float fPoz = (float)(nBestScore - m_nBonusScore) / 10;
			m_goBestBar.transform.localPosition = new Vector3(-0.35f, 0, fPoz); ;
		}


		// Coin 
		for(int i = 0; i < m_goCoin.Length; i++)
		{
			m_goCoin[i].GetComponent<CCoinManager>().Init();
		}

		// Mom speed starts at step 0; GameProcess raises it every 1000 points.
		m_goMom.GetComponent<CMomManager>().AddSpeed(0);

		// MomCutin
		if (m_goMomCutin.activeSelf == true)
		{
			m_goMomCutin.SetActive(false);
		}

		// Distance IDx
		m_nDistanceIdx = 0;

		//Player		
		m_goPlayer = GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CObjectManager>().GetPlayer(nPlayCharacter);
		// Replaces the player picked in NextLoading with the character played this run.
		m_cPlayerManager = m_goPlayer.GetComponent<CPlayerManager>();

		int nSpdIdx = CCharactersInfo.GetCharacterStateInfoSpeedLv(nPlayCharacter);
		int nDampingIdx = CCharactersInfo.GetCharacterStateInfoDampingLv(nPlayCharacter);
		// Speed and damping are base value plus level-up stats plus block bonus, converted by
		// Config with each stat's level index.
		int nSpeed = CCharactersInfo.GetCharacterSpeed(nPlayCharacter) + CCharactersInfo.GetLevelUpStats(nPlayCharacter, (int)CCharactersInfo.LEVELUP_TYPE.SPEED);
		int nDamping = CCharactersInfo.GetCharacterDamping(nPlayCharacter) + CCharactersInfo.GetLevelUpStats(nPlayCharacter, (int)CCharactersInfo.LEVELUP_TYPE.DAMPING); ;

		// BlockBonus Speed
		if (CBlockBonusInfo.GetBlockBonusLevel(BONUSTYPE.SPEED) > 0)
		{
			nSpeed += CBlockBonusInfo.GetBlockBonusNowValue(BONUSTYPE.SPEED);
		}

		// BlockBonus Damping
		if (CBlockBonusInfo.GetBlockBonusLevel(BONUSTYPE.DAMPING) > 0)
		{
			nDamping += CBlockBonusInfo.GetBlockBonusNowValue(BONUSTYPE.DAMPING);
		}

		m_fMaxSpeed = Config.GetSpeedValue(nSpeed, nSpdIdx);
		m_fGoSpeed = Config.GetDampingValue(nDamping, nDampingIdx);

		// Again
		m_nAgainCnt = CCharactersInfo.GetCharacterStateInfoOption(nPlayCharacter, 3);

		if (CUserInfo.GetGameLevel() == 10)
		{
			// Arcade never grants revives.
			m_nAgainCnt = 0;
		}

		m_bWaitAgain = false;

		// Break
		m_nBreakCnt = CCharactersInfo.GetCharacterStateInfoOption(nPlayCharacter, 4);
	

		// The break button is shown only while breaks are left, with the count on its label.
		if (m_nBreakCnt > 0)
		{
			if (m_goBtnBreak.activeSelf == false)
			{
				m_goBtnBreak.SetActive(true);
			}

			m_uiLabelBreakCnt.text = m_nBreakCnt.ToString();
		}
		else
		{
			if (m_goBtnBreak.activeSelf == true)
			{
				m_goBtnBreak.SetActive(false);
			}
		}


		// DayNight
		m_bIsNight = false;
		
		m_lightMain.intensity = 0.9f;

		m_fDayNightTime = 0;

		m_nDayNightState = 0;
		
		// Boost
		float fBoostValue = 2.0f;
		
		// Character 6 gets one extra gauge fill per second outside arcade.
		if (nPlayCharacter == 6 && CUserInfo.GetGameLevel() != 10)
		{
			fBoostValue += 1f;
		}
		
		// BlockBonus Boost
		if (CBlockBonusInfo.GetBlockBonusLevel(BONUSTYPE.BOOST) > 0)
		{
			// BOOST value is a percent of 2: a value of 25 gives 2 + 25 * 0.01 * 2 = 2.5.
			fBoostValue += (float)((float)CBlockBonusInfo.GetBlockBonusNowValue(BONUSTYPE.BOOST) * 0.01d * 2f);
			
			Debug.Log("BoostPower : " + fBoostValue);
		}
		
		// Gauge starts at 10 of the 20 GameProcess needs to fire a boost, draining at 3 per second
		// when not pressing.
		CUserInfo.SetBoostGage(10);
		CUserInfo.SetBoostPower(fBoostValue);
		CUserInfo.SetBoostDelPower(3);

		CUserInfo.SetIsBoost(false);
		m_goMainCamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
		
		m_fBoostSpeed = CUserInfo.GetBoostSpeed();
		
		// Boost speed is at least one above top speed: top 6 with stored boost 5 becomes 7.
		if (m_fBoostSpeed <= m_fMaxSpeed + 1f)
		{
			m_fBoostSpeed = m_fMaxSpeed + 1f;
		}
		
		CUserInfo.SetIsBoostStop(false);
		
		// Angle 0 is the needle position for a gauge of 10 in GameProcess's formula.
		m_goBoostGage.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0f));
		m_uiSpriteBoostOn.spriteName = "icon_boost_off";
		
		// Cutin
		m_goBGCutin.transform.localPosition = new Vector3(650, 250, 0);
		
		BoostCutinSpeechAlpha(0);
		
		// Keys use a four-digit character index, so character 7 gives boost_speech_0007.
		string strLanguage = "boost_speech_" + nPlayCharacter.ToString("0000");
		m_goCutinSpeech.GetComponentInChildren<UILabel>().text = CLanguageManager.GetLanguage(strLanguage);
		
		strLanguage = "sprite_cutin_" + nPlayCharacter.ToString("0000");
		m_goCutin.GetComponent<UISprite>().spriteName = strLanguage;
		
		strLanguage = "sprite_cutin_bg_" + nPlayCharacter.ToString("0000");
		m_goBGCutin.GetComponent<UISprite>().spriteName = strLanguage;
	}


	/// <summary>
	/// A mouse or touch release anywhere ends acceleration, even off the button.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonUp(0))
		{
			OnUpAccelerator();
		}

		if (CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
			float fDeltaTime = Time.deltaTime;
			
			float fBoostGageDelta = 0;
			
			// Gauge fills while pressing (states 1 and 2) and drains otherwise; with power 2 it
			// goes from 10 to 20 in 5 seconds of running.
			if (nState == 1 || nState == 2)
			{
				fBoostGageDelta = CUserInfo.GetBoostPower() * fDeltaTime;
			}
			else
			{
				fBoostGageDelta = CUserInfo.GetBoostDelPower() * fDeltaTime * -1;
			}
			
			// Gauge is frozen during a boost; BoostOn drives the needle instead.
			if (CUserInfo.IsBoost() == false)
			{
				CUserInfo.AddBoostGage(fBoostGageDelta);
			}
			

			// Acceleration
			if (nState != 0)
			{
				if (nState == 1)		// Running Up
				{
					// Footstep sounds start once when speeding up and stop when slowing.
					if (m_bIsFootStepProcess == false)
					{
						m_bIsFootStepProcess = true;
						StartCoroutine("FootStepProcess");
					}
					
					// Clears the flag BoostOn sets when a boost ends.
					if (CUserInfo.IsBoostStop() == true)
					{
						CUserInfo.SetIsBoostStop(false);
					}

					if (CUserInfo.GetGameLevel() == 0 || CUserInfo.GetGameLevel() == 1)
					{
						// Speeds up by m_fGoSpeed a second until m_fMaxSpeed, then switches to
						// running at m_fMaxSpeed.
						if (m_fAcceleration < m_fMaxSpeed)
						{
							m_fAcceleration += (fDeltaTime * m_fGoSpeed);
						}
						else
						{
							m_fAcceleration = m_fMaxSpeed;

							nState = 2;		// Running
						}
					}
					else if (CUserInfo.GetGameLevel() == 10)
					{
						// Arcade jumps straight to speed 6 with no ramp.
						m_fAcceleration = 6f;

						nState = 2;		// Running
					}
				}
				else if (nState == 3)	// Running Down
				{
					if (m_bIsFootStepProcess == true)
					{
						m_bIsFootStepProcess = false;
						StopCoroutine("FootStepProcess");
					}
					
					// Slowing uses the same rate: from 6 at 5 per second the player stops after
					// 1.2 seconds, then returns to ready.
					if (CUserInfo.GetGameLevel() == 0 || CUserInfo.GetGameLevel() == 1)
					{
						if (m_fAcceleration > 0)
						{
							m_fAcceleration -= (fDeltaTime * m_fGoSpeed);
						}
						else
						{
							m_fAcceleration = 0;

							nState = 0;		// Ready
						}
					}
					else if (CUserInfo.GetGameLevel() == 10)
					{
						m_fAcceleration = 0;

						// Arcade stops at once, but during a boost stays in state 3; BoostOn
						// itself resets nState when it ends.
						if (CUserInfo.IsBoost() == false)
						{
							nState = 0;		// Ready
						}
					}
				}

				
				// Boost
				if (CUserInfo.IsBoost() == true)
				{
					// A boost overrides any ramp speed for as long as IsBoost is true.
					m_fAcceleration = m_fBoostSpeed;
				}
				
				
				// Player Target
				Vector3 vecTarget = Vector3.zero;
				vecTarget.z += 1;
				vecTarget.Normalize();
				// A forward unit vector scaled by this frame's distance, so at speed 6 and 60 fps
				// each step is 0.1 units.
				vecTarget *= (fDeltaTime * m_fAcceleration);

				m_cPlayerManager.TranslatePosition(vecTarget);


				// Camera Move
				m_vecNowCameraPoz.z += vecTarget.z;
				// Camera moves by the same z as the player.
				m_goMainCamera.transform.localPosition = m_vecNowCameraPoz;
			}
		}
	}
	
	/// <summary>
	/// Moves player and camera forward 0.5 units once, with no time scaling and no state check.
	/// </summary>
	public void CharactersMove(){

		// Player Target
		Vector3 vecTarget = Vector3.zero;
		vecTarget.z += 1;
		vecTarget.Normalize();
		vecTarget *= (0.5f);
		
		m_cPlayerManager.TranslatePosition(vecTarget);
		
		// Camera Move
		m_vecNowCameraPoz.z += vecTarget.z;
		m_goMainCamera.transform.localPosition = m_vecNowCameraPoz;
	}


	public int GetPlayCharacterIdx(){
		return m_nPlayCharacter;
	}


	// Event
	public void OnPressAccelerator()
	{
		// From READY, switches to PLAY, hides the button and tip and starts running; in PLAY a
		// press is ignored during a break and first calls PlayAgain when a revive is waiting.
		if (CSystemConfig.stateGame == CSystemConfig.STATE.READY)
		{
			m_goGameModule.GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.PLAY, 0);
		
			if (m_goBtnAccelerator.activeSelf == true)
			{
				m_goBtnAccelerator.SetActive(false);
			}
			GameObject.FindGameObjectWithTag("UICommonInGame").GetComponent<CUICommonInGameManager>().HideTip();



			if (CUserInfo.GetGameLevel() == 0 || CUserInfo.GetGameLevel() == 1)
			{
				// Running				
				nState = 1;

				// Day Night
				StartCoroutine("DayNightProcess");
			}
			else if (CUserInfo.GetGameLevel() == 10)
			{				
				nState = 1;
			}
		}
		else if (CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
			if (CUserInfo.GetGameLevel() == 0 || CUserInfo.GetGameLevel() == 1)
			{
				if (m_bBreak == true)
				{
					return ;
				}

				if (m_bWaitAgain == true)
				{
					PlayAgain();
				}
			
				nState = 1;
			}
			else if (CUserInfo.GetGameLevel() == 10)
			{			
				if (m_bBreak == true)
				{
					return ;
				}

				if (m_bWaitAgain == true)
				{
					PlayAgain();
				}

				nState = 1;
			}
		}
	}


	/// <summary>
	/// Releasing during a break only clears the break, so the player stays stopped; otherwise the
	/// player starts slowing.
	/// </summary>
	public void OnUpAccelerator()
	{
		if (CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
			if (m_bBreak == true)
			{
				m_bBreak = false;
				
				return ;
			}

			nState = 3;
		}
	}


	/// <summary>
	/// Plays eight footstep sounds in turn with a footprint each; the interval is 1 - top speed /
	/// 20 with a 0.5 s floor, so top speed 6 gives 0.7 s.
	/// </summary>
	private IEnumerator FootStepProcess(){

		float fFootStepInterval = 0;
		int nFootStepIndex = 0;
		
		while(true){

			// Sound
			m_cSoundsManager.PlayFootStep(nFootStepIndex);
			
			// Effect
			m_cFXManager.PlayFootPrint(m_goPlayer.transform.localPosition);

			nFootStepIndex++;
			
			if (nFootStepIndex >= 8)
			{
				nFootStepIndex = 0;
			}
			
			// Next
			fFootStepInterval = 1f - m_fMaxSpeed / 20f;

			if (fFootStepInterval < 0.5f)
			{
				fFootStepInterval = 0.5f;
			}
			
			yield return new WaitForSeconds(fFootStepInterval);
		}
	}


	/// <summary>
	/// Polls every 0.05 s or slower; the step interval is (10 - speed) / 10 with a 0.05 s floor, so
	/// speed 6 gives 0.4 s, and speed 0 resets the sound index.
	/// </summary>
	private IEnumerator SoundProcess(){

		float fTime = 0.05f;
		float fAcc = 0;
		int nFootStepIndex = 0;
		
		while(true){
			
			yield return new WaitForSeconds(fTime);
			
			if (CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
			{
				// Calc FootStep interval
				if (m_fAcceleration >= 10)
				{
					fAcc = 0.05f;
				}
				else
				{
					fAcc = (10 - m_fAcceleration) / 10;
				}

				if (fAcc < 0.05f)
				{
					fAcc = 0.05f;
				}

				fTime = fAcc;


				if (m_fAcceleration > 0)
				{
					// Sound
					m_cSoundsManager.PlayFootStep(nFootStepIndex);

					// Effect
					m_cFXManager.PlayFootPrint(m_goPlayer.transform.localPosition);

					nFootStepIndex++;

					if (nFootStepIndex >= 8)
					{
						nFootStepIndex = 0;
					}
				}
				else
				{
					fTime = 0.05f;
					nFootStepIndex = 0;
				}
			}
		}
	}


	/// <summary>
	/// Runs a two-second boost: IsBoost is set before the first yield, the needle sweeps from -135
	/// to 135 degrees, the cutin shows then hides, motion blur runs in the middle, and finally the
	/// player is stopped and the gauge reset.
	/// </summary>
	private IEnumerator BoostOn(){
		
		CUserInfo.SetIsBoost(true);
		
		m_cFXManager.PlayBang(m_goPlayer.transform.localPosition);

		float fTotalDeltaTime = 0;
		float fTotalBoostTime = 2;
		float fRotation = 0;
		
		int nBoostState = 0;
		int nBoostCutinState = 0;
		
		// Boost Sound
		m_cSoundsManager.PlayBoost();
		
		while(true){
			
			yield return new WaitForEndOfFrame();
			
			fTotalDeltaTime += Time.deltaTime;
			
			// Needle angle by elapsed time: at 1 s it is (1 / 2) * 270 - 135 = 0.
			fRotation = (fTotalDeltaTime / fTotalBoostTime) * 270f - 135f;
			
			m_goBoostGage.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, fRotation));
			
			// Cutin
			if (nBoostState == 0)
			{
				if (nBoostCutinState == 0)
				{
					nBoostCutinState++;
					
					StartCoroutine("ShowCutin");
				}
				
				// After 0.25 s motion blur turns on, only when the console level is NORMAL or
				// higher.
				if (fTotalDeltaTime >= 0.25f)
				{
					nBoostState = 1;
					
					if (CSystemConfig.GetConsoleLv() >= (int)CSystemConfig.CONSOLE_LEVEL.NORMAL)
					{
						m_goMainCamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = true;
					}
				}
			}
			
			if (nBoostState == 1)
			{
				// The cutin starts hiding at 1.5 s, blur turns off at 1.75 s and the loop ends at
				// 2 s.
				if ((fTotalBoostTime - 0.5f) <= fTotalDeltaTime)
				{
					if (nBoostCutinState == 1)
					{
						nBoostCutinState++;
						
						StartCoroutine("HideCutin");
					}
				}
				
				if ((fTotalBoostTime - 0.25f) <= fTotalDeltaTime)
				{
					nBoostState = 2;
					
					if (CSystemConfig.GetConsoleLv() >= (int)CSystemConfig.CONSOLE_LEVEL.NORMAL)
					{
						m_goMainCamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
					}
				}
			}
			
			if (nBoostState == 2)
			{
				if (fTotalBoostTime <= fTotalDeltaTime)
				{
					break;
				}
			}
		}
		
		
		// Init
		m_goBoostGage.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 135));
		m_uiSpriteBoostOn.spriteName = "icon_boost_off";
		
		// The player stops after a boost and must press again to run; the IsBoostStop flag is
		// cleared by the next speed-up.
		m_fAcceleration = 0;
		nState = 0;
		
		CUserInfo.SetIsBoost(false);
		CUserInfo.SetIsBoostStop(true);
	}
	
	/// <summary>
	/// Slides background and character in over 0.25 s, then shows the speech bubble and text.
	/// </summary>
	private IEnumerator ShowCutin(){
		
		// Ready
		m_goBGCutin.GetComponent<UISprite>().alpha = 1;
		m_goCutin.GetComponent<UISprite>().alpha = 1;
		
		m_goCutinSpeech.GetComponentInChildren<UISprite>().alpha = 0;
		m_goCutinSpeech.GetComponentInChildren<UILabel>().alpha = 0;
		
		TweenPosition tween = TweenPosition.Begin(m_goBGCutin, 0.25f, new Vector3(0, 250, 0));
		tween.from = new Vector3(650, 250, 0f);
		
		TweenPosition tween2 = TweenPosition.Begin(m_goCutin, 0.25f, new Vector3(70, 250, 0));
		tween2.from = new Vector3(500, 250, 0);
		m_goCutin.GetComponent<TweenPosition>().enabled = true;
		
		// Process
		yield return new WaitForSeconds(0.25f);
		
		m_goCutinSpeech.GetComponentInChildren<UISprite>().alpha = 1;
		m_goCutinSpeech.GetComponentInChildren<UILabel>().alpha = 1;
	}
	
	/// <summary>
	/// Waits 0.25 s, then fades all cutin parts over 0.25 s and ends at alpha 0.
	/// </summary>
	private IEnumerator HideCutin(){
		
		float fTotalDelta = 0;
		float fAlpha = 0;
		
		// Ready
		yield return new WaitForSeconds(0.25f);
		
		// Process
		while(true){
			
			fTotalDelta += Time.deltaTime;
			
			fAlpha = 1f - (fTotalDelta / 0.25f);
			
			if (fAlpha < 0)
			{
				break;
			}
			
			BoostCutinSpeechAlpha(fAlpha);
			
			yield return new WaitForEndOfFrame();
		}
		
		BoostCutinSpeechAlpha(0);
	}
	
	/// <summary>
	/// Sets the same alpha on background, character, bubble and text.
	/// </summary>
	private void BoostCutinSpeechAlpha(float fAlpha){
		
		m_goBGCutin.GetComponent<UISprite>().alpha = fAlpha;
		m_goCutin.GetComponent<UISprite>().alpha = fAlpha;
		
		m_goCutinSpeech.GetComponentInChildren<UISprite>().alpha = fAlpha;
		m_goCutinSpeech.GetComponentInChildren<UILabel>().alpha = fAlpha;
	}


	/// <summary>
	/// Runs for the whole session after startup; in PLAY it updates boost, mom distance, score,
	/// milestones, roads and snow, and in READY only the mom distance display.
	/// </summary>
	private IEnumerator GameProcess(){

		float fZPoz = 0;
		float fMomZPoz = 0;
		float fDistance = 0;
		float fDeltaTime = 0;

		int nGoIdx = 0;

		while(true){

			yield return new WaitForEndOfFrame();

			if (CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
			{
				// Boost
				float fBoostValue = CUserInfo.GetBoostGage();

				if (CUserInfo.IsBoost() == false)
				{
					// Maps gauge 0 to 20 onto 135 to -135 degrees: 15 gives -67.5.
					float fRotation = ((fBoostValue / 20f) * 270f) * -1f + 135f;

					m_goBoostGage.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, fRotation));

					// Above 20 a boost starts; BoostOn sets IsBoost before its first yield, so
					// this branch is skipped on later frames.
					if (fBoostValue > 20)
					{
						m_uiSpriteBoostOn.spriteName = "icon_boost_on";
					
						StartCoroutine("BoostOn");
					}
				}
				
				// Player Poz
				fZPoz = m_goPlayer.transform.localPosition.z;
				
				// Mom
				if (m_bMomStart == false)
				{
					// The mom starts running on the first PLAY frame.
					m_bMomStart = true;
					
					// Mom - Run
					m_goMom.GetComponent<CMomManager>().Run();
				}
				else
				{
					fMomZPoz = m_goMom.transform.localPosition.z;
					
					fDistance = fZPoz - fMomZPoz;
					
					// A gap over 20 m pins the gauge at -320; otherwise it sits at -55 - 265 * gap
					// / 20, so a 10 m gap gives -187.5.
					if (fDistance > 20)
					{
						m_goUIDistance.transform.localPosition = new Vector3(0, -320, 0);
					}
					else
					{
						float fUIDistance = m_fDistanceInterval * ( fDistance / 20);
						m_goUIDistance.transform.localPosition = new Vector3(0, -55 - fUIDistance, 0);
					}

					m_uiLabelDistance.text = fDistance.ToString("0.00") + "m"; ;
				}
				
				// Distance
				m_nDistance = (int) (fZPoz * 10);
				
				// Bonus		
				m_nScore = (int) (fZPoz * 10);

				// Bonus is re-added each frame because the score is rebuilt from z.
				m_nScore += m_nBonusScore;

				m_uiLabelScore.text = m_nScore.ToString();
				
				// Count to add Bonus
				nGoIdx = m_nDistance / 1000;
				
				// A new step comes every 1000 distance points (100 units); step 2 adds 1.4 mom
				// speed, may pay bonus coins and shows the mom cutin.
				if (nGoIdx > m_nDistanceIdx)
				{
					m_nDistanceIdx = nGoIdx;
					
					//Mom - Speed
					m_goMom.GetComponent<CMomManager>().AddSpeed(m_nDistanceIdx * 0.7f);

					// Add Distance Bonus Coin
					AddDistanceBonusCoin(nGoIdx);

					// Mom Cutin
					StartCoroutine("MomCutin");
				}
				
				
				// StageManager 에 자기 자신을 알려서 Stage 를 Load 시킨다.
				if (fZPoz > 6.4f * (m_nPlayerScoreIndex + 1))
				{
					// One segment per 6.4 units; from the third on, road index + 4 is loaded, so
					// passing z 19.2 loads road 7.
					m_nPlayerScoreIndex++;
					
					if (m_nPlayerScoreIndex >= 3)
					{
						m_cStageManager.LoadRoad(m_nPlayerScoreIndex + 4);
					}
				}
				
				
				// Snow Util
				if (fZPoz >= m_cStageManager.GetSnowStartDistance() && fZPoz <= m_cStageManager.GetSnowFinishDistance())
				{
					// Snow plays only while z lies inside the stage's snow range.
					m_cFXManager.PlaySnow(new Vector3(0, 10f, fZPoz));
				}
				else
				{
					m_cFXManager.PauseSnow();
				}
			}
			else if (CSystemConfig.stateGame == CSystemConfig.STATE.READY)
			{
				// Player Poz
				fZPoz = m_goPlayer.transform.localPosition.z;
				
				// Mom Poz
				fMomZPoz = m_goMom.transform.localPosition.z;
				
				// Distance Calc
				fDistance = fZPoz - fMomZPoz;
				
				if (fDistance > 20)
				{
					m_goUIDistance.transform.localPosition = new Vector3(0, -320, 0);
				}
				else
				{
					float fUIDistance = m_fDistanceInterval * ( fDistance / 20);
					m_goUIDistance.transform.localPosition = new Vector3(0, -55 - fUIDistance, 0);
				}
				
				// Ready Distance
				m_uiLabelDistance.text = fDistance.ToString("0.00") + "m"; ;

				// Step counter is reset while waiting in READY.
				nGoIdx = 0;
			}
		}
	}


	/// <summary>
	/// Shows the mom cutin for 1.5 seconds.
	/// </summary>
	private IEnumerator MomCutin(){

		if (m_goMomCutin.activeSelf == false)
		{
			m_goMomCutin.SetActive(true);
		}

		yield return new WaitForSeconds(1.5f);
		
		if (m_goMomCutin.activeSelf == true)
		{
			m_goMomCutin.SetActive(false);
		}
	}


	private IEnumerator DayNightProcess(){

		yield return null;
	}


	#endregion # Mono



	#region # Logic

	/// <summary>
	/// Clears the revive wait and the break and restores the player's normal scale.
	/// </summary>
	private void PlayAgain(){

		m_bWaitAgain = false;
		m_bBreak = false;

		m_cPlayerManager.NormalScale();
	}

	public bool IsWaitAgain(){
		return m_bWaitAgain;
	}

	/// <summary>
	/// nType 0 means caught by the mom and always ends the run; a nonzero type is a car hit, which
	/// uses a revive if any are left, stops the player and returns without ending the run.
	/// </summary>
	public void GameOver(int nType = 0){

		CUserInfo.SetGameOverType(nType);
		
		// Game Over by Car
		if (nType != 0)
		{
			if (m_bWaitAgain == true)
			{
				// Further car hits are ignored while a revive is waiting.
				return ;
			}
			
			// Game Over by Car - Sound
			m_cSoundsManager.PlayGameOverByCar();
			
			// Again check
			if (m_nAgainCnt > 0)
			{
				m_bWaitAgain = true;

				if (nState == 1 || nState == 2)
				{
					// Hit while pressing: the break flag makes the pending release only clear it,
					// so the player stays stopped until the next press.
					m_bBreak = true;
				}

				m_fAcceleration = 0;
				nState = 0;

				m_nAgainCnt--;
				
				return ;
			}
		}
		else
		{
			// Game Over by Mom - Sound
			m_cSoundsManager.PlayGameOverByMom();
		}

		m_bBreak = false;

		m_bIsFootStepProcess = false;
		StopCoroutine("FootStepProcess");

		StopCoroutine("DayNightProcess");
		
		// The final score is stored before best scores are compared and the game-over scene opens.
		CUserInfo.SetScore(m_nScore);


		// Best (High) score
		bool bIsHigh = false;
		
		// Each level keeps its own best; a higher score sets bIsHigh, which is passed to the
		// game-over scene as 1.
		if (CUserInfo.GetGameLevel() == 0)
		{
			if (m_nScore > CUserInfo.GetBestScoreEasy())
			{
				CUserInfo.SetBestScoreEasy(m_nScore);
				bIsHigh = true;
			}
			
			// Game center
			m_goGameModule.GetComponent<CSocialManager>().ReportScore(1, m_nScore);

			// Easy runs of 1000 or more report achievement 1.
			if (m_nScore >= 1000)
			{
				m_goGameModule.GetComponent<CSocialManager>().ReportAchievement(1, 100);
			}
		}
		else if (CUserInfo.GetGameLevel() == 1)
		{
			if (m_nScore > CSystemConfig.GetBestScore())
			{
				CSystemConfig.SetBestScore(m_nScore);
				bIsHigh = true;
			}

			// Game center
			m_goGameModule.GetComponent<CSocialManager>().ReportScore(0, CUserInfo.GetScore());

			// Normal runs report achievement 3 at 3000 or more, else 2 at 1000 or more.
			if (m_nScore >= 3000)
			{
				m_goGameModule.GetComponent<CSocialManager>().ReportAchievement(3, 100);
			}
			else if (m_nScore >= 1000)
			{
				m_goGameModule.GetComponent<CSocialManager>().ReportAchievement(2, 100);
			}
		}
		else if (CUserInfo.GetGameLevel() == 10)
		{
			if (m_nScore > CUserInfo.GetBestScoreArcade())
			{
				CUserInfo.SetBestScoreArcade(m_nScore);
				bIsHigh = true;
			}
		}


		// Change GameOver Scene
		int nShowBestScore = 0;
		if (bIsHigh == true)
		{
			nShowBestScore = 1;
		}

		GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CScenesManager>().ChangeScene(CSystemConfig.STATE.GAMEOVER, nShowBestScore);
	}


	/// <summary>
	/// For the first three plays, places the accelerator button and arrow and shows a tip while
	/// hiding today's character; afterwards hides the button and shows today's character.
	/// </summary>
	private void TipDisplay(){
		
		// When First play
		if (CSystemConfig.GetTotalPlayCnt() == 0)
		{
			if (m_goBtnAccelerator.activeSelf == false)
			{
				m_goBtnAccelerator.SetActive(true);
			}

			m_goBtnAcceleratorArrow.transform.localPosition = new Vector3(20, -130, 0);
			m_goBtnAcceleratorArrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
			m_goBtnAccelerator.transform.localPosition = new Vector3(120, -100, 0);
			m_goBtnAccelerator.GetComponent<CUITipManager>().Show(CLanguageManager.GetLanguage("Tip_accelerator_000"));

			GameObject.FindGameObjectWithTag("UIReady").GetComponent<CUIReadyManager>().HideTodayCharacter();
		}
		else if (CSystemConfig.GetTotalPlayCnt() == 1)
		{
			if (m_goBtnAccelerator.activeSelf == false)
			{
				m_goBtnAccelerator.SetActive(true);
			}

			m_goBtnAcceleratorArrow.transform.localPosition = new Vector3(-180, 0, 0);
			m_goBtnAcceleratorArrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			m_goBtnAccelerator.transform.localPosition = new Vector3(90, 180, 0);
			m_goBtnAccelerator.GetComponent<CUITipManager>().Show(CLanguageManager.GetLanguage("Tip_accelerator_001"));

			GameObject.FindGameObjectWithTag("UIReady").GetComponent<CUIReadyManager>().HideTodayCharacter();
		}
		else if (CSystemConfig.GetTotalPlayCnt() == 2)
		{
			if (m_goBtnAccelerator.activeSelf == false)
			{
				m_goBtnAccelerator.SetActive(true);
			}
			
			m_goBtnAcceleratorArrow.transform.localPosition = new Vector3(-180, 0, 0);
			m_goBtnAcceleratorArrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			m_goBtnAccelerator.transform.localPosition = new Vector3(120, -100, 0);
			m_goBtnAccelerator.GetComponent<CUITipManager>().Show(CLanguageManager.GetLanguage("Tip_accelerator_002"));

			GameObject.FindGameObjectWithTag("UIReady").GetComponent<CUIReadyManager>().HideTodayCharacter();
		}
		else
		{
			if (m_goBtnAccelerator.activeSelf == true)
			{
				m_goBtnAccelerator.SetActive(false);
			}

			GameObject.FindGameObjectWithTag("UIReady").GetComponent<CUIReadyManager>().ShowTodayCharacter();
		}
	}


	/// <summary>
	/// A break stops the player at once; the count drops only when a break is not already active,
	/// and the next release clears it.
	/// </summary>
	public void OnPressBreak(){
		
		if (m_nBreakCnt <= 0)
		{
			return ;
		}
		
		if(m_bBreak == false)
		{
			m_nBreakCnt--;
		}
		
		m_bBreak = true;

		
		m_fAcceleration = 0;
		nState = 0;

		m_bIsFootStepProcess = false;
		StopCoroutine("FootStepProcess");
		
		m_uiLabelBreakCnt.text = m_nBreakCnt.ToString();
	}
	
	public void OnClickBreak(){
		
	}


	/// <summary>
	/// Cycles difficulty 0, 1, 10 and back: 1 + 1 = 2 jumps to 10, and 10 + 1 = 11 wraps to 0.
	/// </summary>
	public void OnClickChangeMode(){

		int nLevel = CUserInfo.GetGameLevel();

		nLevel ++;
		
		if (nLevel > 10)
		{
			UnityEngine.GameObject.FindGameObjectWithTag("UIMain").GetComponent<CUIMainManager>().DisableBubbleTip();

			nLevel = 0;
		}

		if (nLevel == 2)
		{	
			nLevel = 10;
		}

		CUserInfo.SetGameLevel(nLevel);

		UpdateMode();
	}

	/// <summary>
	/// Levels other than 0, 1 and 10 leave the label as it was.
	/// </summary>
	private void UpdateMode(){

		int nLevel = CUserInfo.GetGameLevel();

		switch(nLevel)
		{
			case 0:
				m_uiLabelGameLevel.text = "EASY";
				break;

			case 1:
				m_uiLabelGameLevel.text = "NORMAL";
				break;

			case 10:
				m_uiLabelGameLevel.text = "ARCADE";
				break;
		}
	}


	/// <summary>
	/// nDistanceIdx is the 1000-point step just reached. Character 12 gets 10 coins only at step 3,
	/// character 13 gets 1 coin on even steps, and NORMAL doubles it. Arcade never pays.
	/// </summary>
	public void AddDistanceBonusCoin(int nDistanceIdx){
		
		if (CUserInfo.GetGameLevel() == 10)
		{
			return ;
		}
		
		int nBonusCoin = 0;
		
		if (m_nPlayCharacter == 12)
		{
			if (nDistanceIdx == 3)
			{
				nBonusCoin = 10;
			}
		}
		else if (m_nPlayCharacter == 13)
		{
			if(nDistanceIdx % 2 == 0)
			{
				nBonusCoin = 1;
			}
		}
		
		if (nBonusCoin > 0)
		{
			
			if (CUserInfo.GetGameLevel() == 1)
			{
				nBonusCoin *= 2;
			}
			
			GameObject.FindGameObjectWithTag("UICoin").GetComponent<CUICoinManager>().GetCoin(nBonusCoin);
			
			// Label shows the coin total returned by AddCoin.
			m_uiLabelCoin.text = CSystemConfig.AddCoin(nBonusCoin).ToString();
			
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayCoin();
		}
	}


	/// <summary>
	/// Adds coins and animates the coin label upward.
	/// </summary>
	public void AddCoin(int nCoin){

		StartCoroutine(AddCoinEffect(nCoin));
	}

	/// <summary>
	/// The total is raised at once; the label counts up over 2 s, so 100 coins show old + 50 at 1
	/// s.
	/// </summary>
	private IEnumerator AddCoinEffect(int nCoin){

		int nOldCoin = CSystemConfig.GetCoin();
		int nNowCoin = CSystemConfig.AddCoin(nCoin);

		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayManyCoins();
		
		float fTotalDeltaTime = 0;
		int nDisplayCoin = nOldCoin;
		
		while(true){
			
			fTotalDeltaTime += Time.deltaTime;
			
			if (fTotalDeltaTime > 2f)
			{
				break;
			}

			nDisplayCoin = nOldCoin + (int)(nCoin * (fTotalDeltaTime / 2f));
			m_uiLabelCoin.text = nDisplayCoin.ToString();
		
			yield return new WaitForEndOfFrame();
		}
		
		// Ends on the exact new total.
		m_uiLabelCoin.text = nNowCoin.ToString();
	}

	#endregion # Logic

	/// <summary>
	/// Writes to the log label only in non-live builds.
	/// </summary>
	public void WriteLog(string strLog){
		
		if (Config.GetVerLive() == true)
		{
			return ;
		}
		
		m_uiLabelLog.text = strLog;
	}
}
