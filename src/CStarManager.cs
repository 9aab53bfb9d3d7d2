/*
 * Makes a star blink. Action gives the star a thin random scale and, with odds one in three, turns
 * on a cycle in which Update keeps it visible for m_fLightTime seconds and then hidden for one
 * second.
 */
using UnityEngine;

public class CStarManager : MonoBehaviour {

	private bool  m_bTwinkle;		// 반짝반짝 여부
	private float m_fLightTime;		// 지속시간
	private float m_fTotalDeltaTime;
	private int   m_nState;

	void Update () {
		if(!m_bTwinkle)	return;

		// 반짝이는 별일 때 시간지났나 체크
		m_fTotalDeltaTime += Time.deltaTime;

		// 후면이면 반짝이기
		if (m_nState == 0) {
			if (m_fTotalDeltaTime >= m_fLightTime) {
				m_nState = 1;
				m_fTotalDeltaTime = 0.0f;

				// 보이지 않게
				GetComponent<MeshRenderer>().enabled = false;
			}
		} else {	// 1초 후면
			if(m_fTotalDeltaTime >= 1.0f) {
				m_nState = 0;
				m_fTotalDeltaTime = 0.0f;

				// 보이게
				GetComponent<MeshRenderer>().enabled = true;
			}
		}
	}

	public void Action() {
		float scale = UnityEngine.Random.Range(0.01f, 0.05f);
		transform.localScale = new Vector3(scale, 1.0f, scale);

		// Integer Range(0, 3) yields 0, 1 or 2, and only 0 turns on twinkling. For example, a
		// light time of 2.0 gives 2 seconds visible and 1 second hidden, repeating.
		int nTemp = UnityEngine.Random.Range(0, 3);
		if (nTemp == 0) {
			m_bTwinkle = true;
			m_fLightTime = UnityEngine.Random.Range(1.0f, 3.5f);
			m_nState = 0;
		}
	}
}
