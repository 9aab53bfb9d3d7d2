/*
 * Raises and lowers a kraken object between y = -3 and y = 0 during play, in response to trigger
 * notifications. m_nState 1 rises, 2 holds at the top, 3 sinks and 0 is idle. m_bInit makes the -3
 * starting position get set once per cycle.
 */
using UnityEngine;

public class CKrakenManager : MonoBehaviour {
	#region VARIABLES
	int m_nState;	// 1:UP, 2:WAIT, 3:DOWN
	public GameObject m_goKraken;
	bool m_bInit;
	#endregion
	
	#region UNITY_BUILTIN_METHODS
	void Update () {
		// Ready
		if(CSystemConfig.stateGame == CSystemConfig.STATE.READY && !m_bInit)
		{
			m_bInit = true;
			// Init new kraken position
			transform.localPosition = new Vector3(0.0f,-3.0f,0.0f);
		}
		
		if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY)
		{
			// Get Kraken Right Starting Position
			if(!m_bInit)
			{
				transform.localPosition = new Vector3(0.0f,-3.0f,0.0f);
				m_bInit = true;
			}
			
			// Game Play
			if(m_nState == 1)
			{
				// Moves up 10 units per second, so a full rise from -3 takes about 0.3 seconds;
				// any overshoot is clamped back to 0.
				float fDistance = Time.deltaTime;
				Vector3 vecTranslate = Vector3.zero;
				vecTranslate.y += 1;
				vecTranslate.Normalize();
				vecTranslate *= fDistance*10.0f;
				transform.Translate(vecTranslate);
				if(transform.localPosition.y > 0.0f)
				{
					transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
					m_nState = 2;
				}
			}
			else if(m_nState == 3)
			{
				float fDistance = Time.deltaTime;
				Vector3 vecTranslate = Vector3.zero;
				vecTranslate.y -= 1;
				vecTranslate.Normalize();
				vecTranslate *= fDistance*10.0f;
				transform.Translate(vecTranslate);
				if(transform.localPosition.y < -3.0f)
				{
					transform.localPosition = new Vector3(0.0f,-3.0f,0.0f);
					m_nState = 0;
					// Clearing m_bInit makes the next READY or PLAY frame re-seat the object at
					// -3.
					m_bInit = false;
				}
			}
		}
	}
	#endregion
	
	#region GAME_PLAY_METHODS
	public void InitKraken(int nLocation)
	{
	}
	
	public void OnTriggerKraken(int nIndex)
	{
		// Index 1 starts the rise; any other value starts the sink.
		if(nIndex == 1)
			m_nState = 1;
		else
			m_nState = 3;
	}
	#endregion
}
