/*
 * Shows a floating "+ n" coin label with a small state machine: 0 is hidden, 1 is rising, 2 is
 * holding. GetCoin places the label and starts the rise, Update moves it up until local y reaches
 * -100, holds it for one second and then hides it. Leaving the PLAY game state hides it at once.
 */
using UnityEngine;

public class CUICoinManager : MonoBehaviour {
	// Parameters
	private int		m_nState;
	public UILabel	m_uiLabelCoin;

	// Temp
	private float	m_fDeltaTime;

	// Use this for initialization
	void Start () {
		Hide();
	}
	
	// Update is called once per frame
	void Update () {
		// Outside PLAY, a visible popup is hidden and a hidden one is left alone.
		if (CSystemConfig.stateGame != CSystemConfig.STATE.PLAY) {
			if (m_nState == 0)
				return;
			else {
				Hide();
				return;
			}
		}

		if (m_nState == 0)
			return;

		if (m_nState == 1) {
			m_fDeltaTime = Time.deltaTime;

			// A unit up vector times 0.5 times the frame time moves the label up 0.5 units per
			// second in its own space.
			Vector3 vecPoz = Vector3.zero;	
			vecPoz.y = vecPoz.y + 1.0f;
	    	        
			vecPoz.Normalize();
			vecPoz = vecPoz * m_fDeltaTime * 0.5f;
	        
			transform.Translate(vecPoz);

			// Crossing y = -100 switches to the hold state and reuses m_fDeltaTime as the hold
			// timer.
			if (transform.localPosition.y >= -100) {
				m_fDeltaTime = 0.0f;
				m_nState = 2;
			}
		}

		if (m_nState == 2) {
			m_fDeltaTime += Time.deltaTime;

			if (m_fDeltaTime >= 1.0f)
				Hide();
		}
	}

	/// <summary>
	/// Each call restarts the animation from (-60, -150), even if a previous popup is still moving.
	/// </summary>
	public void GetCoin(int nCoin) {
		transform.localPosition = new Vector3(-60, -150, 0);
		
		m_uiLabelCoin.text = "+ " + nCoin.ToString();
		m_fDeltaTime = 0;
		
		m_nState = 1;
	}

	public void Hide() {
		m_nState = 0;
	
		// Hides the label by moving it off-screen rather than deactivating it, so Update keeps
		// running.
		transform.localPosition = new Vector3(9999, 9999, 0);
	}
}
