/*
 * Preloads effect prefabs and plays them at requested positions. Footprints come from a fixed pool
 * of six that is reused in rotation. Snow uses a single emitter that is shown, moved and hidden,
 * and each bang creates a new instance. Init must run before any Play or Pause method, since they
 * use the objects it loads.
 */
using UnityEngine;
using System.Collections;

public class CFXManager : MonoBehaviour {
	#region VARIABLES
	/// <summary>
	/// Footprint pool; m_nFootPrintIndex points at the next slot to use and wraps to 0 after the
	/// last.
	/// </summary>
	GameObject[] m_goFootPrint = new GameObject[6];
	int m_nFootPrintIndex;
	Object m_objFootPrint;
	
	bool m_bIsSnow;
	GameObject m_goSnow;
	
	Object m_objBang;
	#endregion
	
	#region UNITY_BUILTIN_METHODS
	void Start () {
		
	}
	
	void Update () {
		
	}
	#endregion
	
	#region GAMEPLAY_METHODS
	public void Init()
	{
		Debug.Log("FX Loading Start : "+System.DateTime.Now.Ticks);
		
		m_objFootPrint = Resources.Load("Prefabs/FX/FootPrint");
		for(int i=0;i<m_goFootPrint.Length;i++)
		{
			m_goFootPrint[i] = (GameObject)Instantiate(m_objFootPrint,new Vector3(0.0f,0.0f,0.0f),Quaternion.identity);
			m_goFootPrint[i].SetActive(false);
		}
		
		Object objSnow = Resources.Load("Prefabs/FX/Snow");
		m_goSnow = (GameObject)Instantiate(objSnow,new Vector3(0.0f,0.0f,0.0f),Quaternion.identity);
		m_goSnow.SetActive(false);
		
		m_objBang = Resources.Load("Prefabs/FX/Bang");
		
		
		Debug.Log("FX Loading Start : "+System.DateTime.Now.Ticks);
	}
	
	public void PlayFootPrint(Vector3 vecPoz)
	{
		if(!m_goFootPrint[m_nFootPrintIndex].activeSelf)
			m_goFootPrint[m_nFootPrintIndex].SetActive(true);
		
		Vector3 vecFootPrintPoz = vecPoz;
		vecFootPrintPoz.y = 0.5f;
		m_goFootPrint[m_nFootPrintIndex].transform.localPosition = vecFootPrintPoz;	
		// The coroutine switches this footprint off again once its particle duration has elapsed.
		StartCoroutine(PlayFootPrint(m_nFootPrintIndex));
		
		m_nFootPrintIndex++;
		if(m_nFootPrintIndex >= m_goFootPrint.Length)
			m_nFootPrintIndex = 0;
	}
	
	IEnumerator PlayFootPrint(int nIndex)
	{
		float fDuration = m_goFootPrint[nIndex].GetComponent<ParticleSystem>().duration;
		// Simulate(0) with its default restart rewinds the system, so a reused slot starts from
		// the beginning.
		m_goFootPrint[nIndex].GetComponent<ParticleSystem>().Simulate(0.0f);
		m_goFootPrint[nIndex].GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(fDuration);
		m_goFootPrint[nIndex].SetActive(false);
	}
	
	public void PlaySnow(Vector3 vecPoz)
	{
		// m_bIsSnow keeps repeated calls from restarting the particles; later calls only move the
		// emitter.
		if(!m_bIsSnow)
		{
			m_bIsSnow = true;
			m_goSnow.SetActive(true);
			m_goSnow.GetComponent<ParticleSystem>().Play();
		}
		m_goSnow.transform.localPosition = vecPoz;
	}
	
	public void PauseSnow()
	{
		// Returns quietly when Init has not created the snow object yet.
		if(!m_goSnow)
			return;
		
		m_goSnow.GetComponent<ParticleSystem>().Pause();
		m_goSnow.SetActive(false);
		m_bIsSnow = false;
	}
	
	public void PlayBang(Vector3 vecPoz)
	{
		GameObject goNewBang = (GameObject)Instantiate(m_objBang,vecPoz,Quaternion.identity);
		// Each call creates a fresh instance turned 180 degrees about Y; nothing here removes it.
		goNewBang.transform.localRotation = Quaternion.Euler(new Vector3(0.0f,180.0f,0.0f));
	}
	#endregion
}
