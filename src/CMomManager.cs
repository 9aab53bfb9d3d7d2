/*
 * Moves the chasing figure forward along z during play, at a base speed plus a capped extra. After
 * game over it turns the figure around and walks it back until it passes z = -10. m_nState is 0
 * idle, 1 running and 2 returning, and Run and ComeBack switch between them.
 */
using UnityEngine;

public class CMomManager : MonoBehaviour {
	#region VARIABLES
	int m_nState;	// Idle, Run, GameOver
	float m_fSpeed = 4.5f;
	float m_fExtSpeed;
	float m_fComebackSpeed = 10.0f;
	#endregion
	
	#region UNITY_BUILTIN_METHODS
	void Update () {
		if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
			// Main
			if(m_nState == 1)
			{
				float fDistance = Time.deltaTime;
				Vector3 vecTranslate = Vector3.zero;
				vecTranslate.z += 1;
				vecTranslate.Normalize();
				vecTranslate *= fDistance*GetSpeed();
				transform.Translate(vecTranslate);
			}
		}
		else if(CSystemConfig.stateGame == CSystemConfig.STATE.GAMEOVER)
		{
			if(m_nState == 2)
			{
				float fDistance = Time.deltaTime;
				Vector3 vecTranslate = Vector3.zero;
				vecTranslate.z += 1;
				vecTranslate.Normalize();
				vecTranslate *= fDistance*m_fComebackSpeed;
				transform.Translate(vecTranslate);
				if(transform.localPosition.z < -10.0f)
					m_nState = 0;
			}
		}
	}
	#endregion
	
	#region GAMEPLAY_METHODS
	public float GetSpeed()
	{
		// Ranges from 4.5 up to 12.5, given the cap in AddSpeed.
		return (m_fSpeed + m_fExtSpeed);
	}
	
	public float GetComebackSpeed()
	{
		return m_fComebackSpeed;
	}
	
	public void AddSpeed(float fSpeed)
	{
		// Replaces the extra speed rather than adding to it: AddSpeed(10) stores 8.
		m_fExtSpeed = fSpeed;
		if(m_fExtSpeed >= 8.0f)
			m_fExtSpeed = 8.0f;
	}
	
	public void Init()
	{
		m_nState = 0;
		transform.localRotation = Quaternion.Euler(new Vector3(0.0f,0.0f,0.0f));
		float fExt = 0;
		int nMomLv = CUserInfo.GetMomDistanceLv();
		fExt = 0.0f;
		if(CUserInfo.GetGameLevel() == 0)
			fExt += 5.0f;
		// The start distance grows with the distance level, plus 5 more on game level 0: distance
		// level 2 on game level 0 gives z = -17.
		transform.localPosition = new Vector3(0.0f,0.0f,-10.0f-nMomLv-fExt);
	}
	
	public void Run()
	{
		m_nState = 1;
	}
	
	public void ComeBack()
	{
		m_nState = 2;
		// After the 180 degree turn, the forward translation in Update carries it toward negative
		// z.
		transform.localRotation = Quaternion.Euler(new Vector3(0.0f,180.0f,0.0f));
	}
	
	public void Hide()
	{
		m_nState = 0;
		transform.localPosition = new Vector3(0.0f,0.0f,-20.0f);
	}
	#endregion
}
