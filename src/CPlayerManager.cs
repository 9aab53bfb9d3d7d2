/*
 * Handles the player's collisions during play and its retreat after being caught. OnTriggerEnter
 * acts on the collider tag. Being reached by the mom ends the game and sends both back. Obstacles
 * end the game with a squash scale unless boost, boost stop or never-die is active. Coins credit
 * the collected amount and move the coin ahead, and kraken triggers are passed to the kraken's
 * manager. Start caches the mom's return speed so both retreat at the same pace.
 */
using UnityEngine;
using System.Collections;

public class CPlayerManager : MonoBehaviour {
	#region VARIABLES
	float m_fAcceleration = 0.1f;
	float m_fMaxSpeed = 5.0f;
	/// <summary>
	/// 1 while walking back after being caught, 0 otherwise.
	/// </summary>
	int m_nState;	// 1:RIGHT or LEFT
	
	GameObject m_goMom;
	float m_fMomSpeed;
	#endregion
	
	#region UNITY_BUILTIN_METHODS
	void Start () {
		m_goMom = GameObject.FindGameObjectWithTag("ObjMom");
		// Requires an object tagged ObjMom with a CMomManager in the scene at Start.
		m_fMomSpeed = m_goMom.GetComponent<CMomManager>().GetComebackSpeed();
	}
	
	void Update () {
		if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
		
		}
		else if(CSystemConfig.stateGame == CSystemConfig.STATE.GAMEOVER)
		{
			if(m_nState == 1)
			{
				float fDistance = Time.deltaTime;
				Vector3 vecTranslate = Vector3.zero;
				vecTranslate.z += 1;
				vecTranslate.Normalize();
				vecTranslate *= fDistance*m_fMomSpeed;
				transform.Translate(vecTranslate);
				
				// Stops once local z passes -10, the same limit the mom uses.
				if(transform.localPosition.z < -10.0f)
					m_nState = 0;
			}
		}
	}
	
	public void TranslatePosition(Vector3 vecPoz)
	{
		transform.Translate(vecPoz);
	}
	
	public void SetPosition(Vector3 vecPoz)
	{
		transform.localPosition = vecPoz;
	}
	#endregion
	
	#region GAMEPLAY_METHODS
	public void Init()
	{
		// Also restores the scale and facing that obstacle hits and ComeBack change.
		m_nState = 0;
		transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		transform.localRotation = Quaternion.Euler(new Vector3(0.0f,0.0f,0.0f));
	}
	
	public void NormalScale()
	{
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}
	
	IEnumerator ComeBack()
	{
		transform.localRotation = Quaternion.Euler(new Vector3(0.0f,180.0f,0.0f));
		// Waits 0.1 seconds after turning around before Update starts moving it.
		yield return new WaitForSeconds(0.1f);
		m_nState = 1;
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Ignores every contact outside PLAY.
		if(CSystemConfig.stateGame != CSystemConfig.STATE.PLAY)
			return;
		
		if(col.tag.Equals("ColMom"))
		{
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().GameOver(0);
			m_goMom.GetComponent<CMomManager>().ComeBack();
			StartCoroutine("ComeBack");
		}
		
		// Obstacles are ignored while boosting, during boost stop and in never-die mode.
		if(!CUserInfo.IsBoost() && !CUserInfo.IsBoostStop() && !Config.IsNeverDie())
		{
			if(col.tag.Equals("ColSide"))
			{
				// While the gameplay manager reports IsWaitAgain, obstacles leave the player
				// unchanged.
				if(GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().IsWaitAgain())
					return;
				
				// A side hit flattens the player along z; a front hit below flattens it along y
				// instead. NormalScale or Init restores the scale to 1,1,1.
				transform.localScale = new Vector3(1.5f,1.5f,0.2f);
				GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().GameOver(1);
			}
			else if(col.tag.Equals("ColFront"))
			{
				if(GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().IsWaitAgain())
					return;
				
				transform.localScale = new Vector3(1.5f,0.2f,1.5f);
				GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().GameOver(1);
			}
		}
		
		if(col.tag.Equals("ColCoinSmall"))
		{
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayCoin();
			GameObject.FindGameObjectWithTag("ObjCoinSmall").GetComponent<CCoinManager>().NextMove();
			// A small coin shows the multiplier truncated, so 1.5 becomes 1. A large coin below
			// shows five times it, which is 7 for 1.5.
			int nCoin = (int)CUserInfo.GetEventCoin();
			GameObject.FindGameObjectWithTag("UICoin").GetComponent<CUICoinManager>().GetCoin(nCoin);
		}
		else if(col.tag.Equals("ColCoinLarge"))
		{
			// Large coins also add 1 to the GET_TEN_GOLD achievement counter.
			CAchievementsInfo.AddAchievementValue((int)CAchievementsInfo.NAME.GET_TEN_GOLD,1);
			GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayCoin();
			GameObject.FindGameObjectWithTag("ObjCoinLarge").GetComponent<CCoinManager>().NextMove();
			int nCoin = (int)(5.0f*CUserInfo.GetEventCoin());
			GameObject.FindGameObjectWithTag("UICoin").GetComponent<CUICoinManager>().GetCoin(nCoin);
		}
		else if(col.tag.Equals("ColKraken01"))
		{
			Debug.Log("Kraken01 Trigger");
			// The manager is found on the collider's object or one of its parents. Kraken01 starts
			// the rise and Kraken02 the sink.
			col.gameObject.GetComponentInParent<CKrakenManager>().OnTriggerKraken(1);
		}
		else if(col.tag.Equals("ColKraken02"))
		{
			Debug.Log("Kraken02 Trigger");
			col.gameObject.GetComponentInParent<CKrakenManager>().OnTriggerKraken(2);
		}
	}
	#endregion
}
