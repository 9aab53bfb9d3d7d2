using UnityEngine;

public class CInGameButtonManager : MonoBehaviour
{
	public CGamePlayManager m_cGPM;
	
	/// <summary>
	/// The accelerator is held from the press and released on the click that ends it.
	/// </summary>
	void OnPress()
	{
		m_cGPM.OnPressAccelerator();
	}
	void OnClick()
	{
		m_cGPM.OnUpAccelerator();
	}
}
