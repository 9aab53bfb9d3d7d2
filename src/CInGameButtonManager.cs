using UnityEngine;

public class CInGameButtonManager : MonoBehaviour
{
	public CGamePlayManager m_cGPM;
	
	/// <summary>
	/// The accelerator is held from the press and released on the click that ends it, or on
	/// the mouse-up that CGamePlayManager takes when the touch ends off the button.
	/// </summary>
	void OnPress(bool bIsPressed)
	{
		if(bIsPressed)
			m_cGPM.OnPressAccelerator();
	}
	void OnClick()
	{
		m_cGPM.OnUpAccelerator();
	}
}
