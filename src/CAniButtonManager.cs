/*
 * Replays the first child Animation each time over two seconds have built up.
 */
using UnityEngine;

public class CAniButtonManager : MonoBehaviour
{
	float m_fTotalDelta;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		m_fTotalDelta += Time.deltaTime;
		if(m_fTotalDelta > 2.0f)
		{
			m_fTotalDelta = 0.0f;
			GetComponentInChildren<Animation>().Play();
		}
	}
}
