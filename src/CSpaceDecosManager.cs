/*
 * Spins a space decoration once it has been started. The spawner places it and then calls Action,
 * which tilts it, picks a spin speed and a size, and sets the flag that lets Update turn the child
 * about its y axis each frame.
 */
using UnityEngine;

public class CSpaceDecosManager : MonoBehaviour 
{
	private GameObject m_goChildren;
	private Transform m_trsChildren;
	private float m_fRotationSpeed;
	private float m_fRotationValue;
	private float m_fLean;
	private bool  m_bAction;

	void Update () {
		if (!m_bAction)
			return;
		
		// 회전시키기
		m_fRotationValue += Time.deltaTime * m_fRotationSpeed;
		// Wrapping keeps the angle at or below 360 as it keeps increasing.
		if (m_fRotationValue > 360.0f) 
			m_fRotationValue -= 360.0f;
		
		m_trsChildren.localRotation = Quaternion.Euler (new Vector3 (0.0f, m_fRotationValue, 0.0f));
	}

	/*********************************************
	* 우주 장식품 초기화
	**********************************************/
	public void Action() {
		// 자식 오브젝트 찾기
		m_trsChildren = this.transform.FindChild("space_obj_deco");
		
		// 기울어짐 정도
		m_fLean = UnityEngine.Random.Range(5, 30);
		this.transform.localRotation = Quaternion.Euler(new Vector3(m_fLean, 0.0f, 0.0f));
		
		// 자전속도
		m_fRotationSpeed = UnityEngine.Random.Range(10, 90);
		
		// 크기
		float scale = 0.0f;
		// Size depends on the height the spawner already assigned: above y 0 the scale is 0.7 to
		// 1.2, otherwise it is 0.3 to 0.7.
		if (this.transform.localPosition.y > 0.0f) {
			scale = UnityEngine.Random.Range(0.7f, 1.2f);
		} else {
			scale = UnityEngine.Random.Range(0.3f, 0.7f);
		}
		
		this.transform.localScale = new Vector3(scale, scale, scale);
		
		m_bAction = true;
	}
}
