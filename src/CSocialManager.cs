/*
 * Wraps VoxelBusters game services and sharing for login, leaderboards, achievements, and Twitter
 * or Facebook posts. InitLogin builds the leaderboard and achievement global ID lists, and it has
 * to run before any report or score load, since those index the lists. A successful sign-in moves
 * the stored current ranks into the old ranks, then loads the player's ranks and achievement
 * completion. Results reach CCommonUIManager and CGamePlayManager through callbacks. Leaderboards
 * load one after another, with each callback starting the next up to index 2.
 */
using UnityEngine;

public class CSocialManager : MonoBehaviour {
	
	public GameObject m_goGameSetting;
	
	// getting top rankings for this leaderboard / achivements
	private string[] m_leaderboardGIDList = new string[0];

	private string[] m_achievementGIDList = new string[0];
	
	// retrieve top 3 records
	private int m_maxScoreResults = 3;


	/// <summary>
	/// One flag per achievement, set when a report reaches 100 or a loaded achievement is complete;
	/// ReportAchievement uses it to skip repeat completions.
	/// </summary>
	private bool[] m_bAchievementCompleted;
	
	
	// leaderboards will provide score filters based on time like All, Today, This Week etc.
	private VoxelBusters.NativePlugins.eLeaderboardTimeScope m_timeScope;
	
	// To do an operation on a particular leaderboard you need to create object of the leaderboard and call the intended methods
	private VoxelBusters.NativePlugins.Leaderboard m_curLeaderboard;
	
	void Start() {

	}
	
	void Update() {
		
	} 
	
	public void InitLogin() {
		// AchievementID 값들을 가져옴
		VoxelBusters.NativePlugins.IDContainer[] _container01 = VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.LeaderboardIDCollection;
		VoxelBusters.NativePlugins.IDContainer[] _container02 = VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.AchievementIDCollection;
		
		m_leaderboardGIDList = new string[_container01.Length];
		m_achievementGIDList = new string[_container02.Length];
		
		m_bAchievementCompleted = new bool[_container02.Length];
		
		for(int i=0; i < _container01.Length; i++) {
			m_leaderboardGIDList[i] = _container01[i].GetGlobalID();
		}
		
		for(int i=0; i < _container02.Length; i++) {
			m_achievementGIDList[i] = _container02[i].GetGlobalID();
			m_bAchievementCompleted[i] = false;
		}
	}
	
	public void GPGLogin(bool bStartLogin = false) {
		if (IsAuthenticated())
			
		{
			return;
		}
		else 
			AuthenticateUser(bStartLogin);
	}
	
	public void ShowAchievements() {
		// When signed out, the call only starts a login and does not open the achievements UI
		// afterwards, so the player has to tap again.
		if (!IsAuthenticated())  
		{
			GPGLogin();
			return; 
		}
		
		ShowAchievementsUI();
	}
	
	public void ShowLeaderboard() {

		if (!IsAuthenticated()){
			GPGLogin();
			return;
		}
		ShowLeaderboardUIWithGlobalID(string.Empty);
	}
	
	private bool IsAuthenticated() {
		return NPBinding.GameServices.LocalUser.IsAuthenticated;
	}
	
	private void SignOut() {

		NPBinding.GameServices.LocalUser.SignOut(
			(bool _success, string _error) => {
			}
		);
	}

	
	private void AuthenticateUser(bool bStartLogin) {
		// Offline, the failure goes straight to CGamePlayManager without a sign-in attempt;
		// bStartLogin is passed back unchanged in every outcome.
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().ReceiveLogin(false, bStartLogin);
			return;
		}
		NPBinding.GameServices.LocalUser.Authenticate(
			(bool _success, string _error) => {
				if(_success) {
					CSystemConfig.SetGamePlayLogin (true); 
					// The current ranks become the old ranks before new ones load, so ChangeRank
					// can show the change since the last load.
					CSystemConfig.SetOldRank (CSystemConfig.GetNowRank ());
					CSystemConfig.SetOldEasyRank (CSystemConfig.GetNowEasyRank ());
					CSystemConfig.SetOldSponsorRank (CSystemConfig.GetNowSponsorRank ());
					
					LoadPlayerCenteredScoresAll();		
					LoadAchievements();
					
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().ReceiveLogin(true, bStartLogin);
				}
				else {
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().ReceiveLogin(false, bStartLogin);
				}
			}
		);
	}
	
	private void ShowAchievementsUI() {
		
		NPBinding.GameServices.ShowAchievementsUI(
			(string _error)	=> {
			}
		);
	}
	
	private void ShowLeaderboardUIWithGlobalID(string _leaderboardGID) {

		NPBinding.GameServices.ShowLeaderboardUIWithGlobalID(_leaderboardGID, m_timeScope,
			(string _error) => {
			}
		);
	}  
		
	public void ReportAchievement(int nIndex, int nPoint) {
		// A completion (100 or more) is sent only once per flag, while progress below 100 is
		// always sent; e.g. ReportAchievement(3, 100) called twice reports only the first time.
		if (m_bAchievementCompleted [nIndex] && nPoint >= 100) {
			return;	
		}
		if (nPoint >= 100) {
			m_bAchievementCompleted [nIndex] = true;
		}
		ReportProgressWithGlobalID (m_achievementGIDList [nIndex], nPoint); 
	}
	
	public void ReportScore(int nIndex, int nScore) {
		ReportScoreWithGlobalID(m_leaderboardGIDList[nIndex], nScore);
	}  
		
	private void ReportScoreWithGlobalID(string _leaderboardGID, int nPoint) {

		NPBinding.GameServices.ReportScoreWithGlobalID(_leaderboardGID, nPoint, 
			(bool _success, string _error) => {
			}
		);
	}

	private void ReportProgressWithGlobalID(string _achievementGID, int nPoint) {
		NPBinding.GameServices.ReportProgressWithGlobalID(_achievementGID, nPoint, 
			(bool _status, string _error) => {
			}
		);
	}
	

 

	public bool ShareTwitter() {
		
		// If the service is missing, a notice of type NOTICE_TWITTER is shown and false is
		// returned; otherwise the composer opens with localized text and a screenshot.
		if(!NPBinding.Sharing.IsTwitterShareServiceAvailable()) {
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice(CLanguageManager.GetLanguage("ShareTwitter_Err"), (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_TWITTER);
			return false;
		}

		VoxelBusters.NativePlugins.TwitterShareComposer _twitterComposer = new VoxelBusters.NativePlugins.TwitterShareComposer();
		_twitterComposer.Text = CLanguageManager.GetLanguage("TwitterMsg00");
		_twitterComposer.AttachScreenShot();
		NPBinding.Sharing.ShowView(_twitterComposer, FinishedTWSharing);
		
		return true;
	}
	
	// Sharing completed with result
	private void FinishedTWSharing (VoxelBusters.NativePlugins.eShareResult _result) {
		// FinishShare gets 1 for Twitter and 0 for Facebook, whatever the share result.
		GameObject.FindGameObjectWithTag ("UIGameOver").GetComponent<CUIGameOverManager> ().FinishShare (1);
	}
	

	public bool ShareFacebook() {
		
		if(!NPBinding.Sharing.IsFBShareServiceAvailable()) {
			GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CPopupManager>().ShowNotice(CLanguageManager.GetLanguage("ShareFB_Err"), (int)CCommonUIManager.POPUPNOTICE_TYPE.NOTICE_FACEBOOK);
			return false; 
		}

		VoxelBusters.NativePlugins.FBShareComposer _fbComposer = new VoxelBusters.NativePlugins.FBShareComposer();
		_fbComposer.AttachScreenShot();
		NPBinding.Sharing.ShowView(_fbComposer, FinishedFBSharing); 
		
		return true;
	}
	

	private void FinishedFBSharing (VoxelBusters.NativePlugins.eShareResult _result) {
		GameObject.FindGameObjectWithTag ("UIGameOver").GetComponent<CUIGameOverManager> ().FinishShare (0);
	}
	 
	

	public void LoadPlayerCenteredScoresAll() {
		// Puts the loading message in every rank slot, then starts the chain at leaderboard 0.
		GetComponent<CCommonUIManager>().RankingLoadData();
		LoadPlayerCenteredScores(0);
	}
	
	public void LoadPlayerCenteredScores(int nLeaderboardID) {
		VoxelBusters.NativePlugins.Leaderboard _leaderboard = NPBinding.GameServices.CreateLeaderboardWithGlobalID(m_leaderboardGIDList[nLeaderboardID]);
		_leaderboard.MaxResults =  m_maxScoreResults;
		_leaderboard.LoadPlayerCenteredScores(OnLoadScoresFinished);
	}
	
	// Load scores finished delegate
	private void OnLoadScoresFinished (VoxelBusters.NativePlugins.Score[] _scores, VoxelBusters.NativePlugins.Score _localUserScore, string _error)
	{ 
		// The leaderboard index is recovered by matching the local user's global ID; no match, or
		// a null local score, leaves nID at 0.
		string strID = _localUserScore != null ? _localUserScore.LeaderboardGlobalID : string.Empty;
		int nID = 0;
		for(int j = 0; j < m_leaderboardGIDList.Length; j++) {
			if(strID.Equals(m_leaderboardGIDList[j])) { 
				nID = j;
			}
		}

		if (_scores != null)
		{
			string strName = string.Empty;
			// strName stays empty, so a missing user name is set to an empty string and ChangeRank
			// receives an empty name.
			int nRank = _localUserScore.Rank;
			if(!CUserInfo.IsUserName()) { 
				CUserInfo.SetUserName(strName);
			}
			
			// A rank of 0 counts as no rank and shows the failure text. Otherwise leaderboard 0 is
			// stored as the easy rank, 1 through SetNowRank, and 2 as the sponsor rank.
			if(nRank == 0) {
				GetComponent<CCommonUIManager>().FailRankingLoadData(nID);
			} else {
				if(nID == 0) {
					CSystemConfig.SetNowEasyRank(nRank);
				} else if(nID == 1) {
					CSystemConfig.SetNowRank(nRank);
				} else if(nID == 2) {
					CSystemConfig.SetNowSponsorRank(nRank);
				}
		
				CSystemConfig.SetLoadRank(true);

				GetComponent<CCommonUIManager>().ChangeRank(strName, nID, nRank);
			}
			
			// 최대 3개까지 불러옴
			if(nID < 2) {
				// Leaderboards 0 and 1 start the next load, while a load with null scores ends the
				// chain, so the later leaderboards are not requested.
				LoadPlayerCenteredScores(nID + 1);
			}
		}   
		else
		{
			GetComponent<CCommonUIManager>().FailRankingLoadData(nID);
		}
	}


	private void LoadAchievements() {
		
		NPBinding.GameServices.LoadAchievements(
			(VoxelBusters.NativePlugins.Achievement[] _achievements, string _error) => {
				if (_achievements != null){
					VoxelBusters.NativePlugins.IDContainer[] _container02 = VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.AchievementIDCollection;
					int _length = _achievements.Length;
					
					for(int i = 0; i < _length; i++) {
						for(int j = 0; j < m_achievementGIDList.Length; j++) {
						
							// Achievements are matched by current platform ID; _container02 and
							// m_achievementGIDList come from the same collection, so index j lines
							// up with the flags.
							if(_container02[j].GetCurrentPlatformID().Equals(_achievements[i].Identifier)) {
								if(_achievements[i].Completed) {
									m_bAchievementCompleted[j] = true;
								}
								break;
							}
						}
					}
				}  
			}
		);
		
		// This report runs outside the load callback, so it checks m_bAchievementCompleted[0] as
		// it stands when the request is made.
		ReportAchievement (0, 100);
	}
}
