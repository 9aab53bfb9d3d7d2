/*
 * Pulses this object's scale up and down between about 0.95 and 1.05 every frame, and Show sets
 * the tip text.
 */
using UnityEngine;

public class CUITipManager : MonoBehaviour 
{
	public UILabel m_uiLabelTip;

	private int m_nBoundingDirection;
	/// <summary>
	/// Used as the scale change per second. At 0.2, one sweep from 0.95 to 1.05 takes about half a
	/// second.
	/// </summary>
	private float m_fBoundingTime = 0.2f;

	void Update()
	{
		float fDelta = Time.deltaTime;
		float fScale = transform.localScale.x;
		if(m_nBoundingDirection == 0)
		{
			fScale += (fDelta * m_fBoundingTime);
		}
		else
		{
			fScale -= (fDelta * m_fBoundingTime);
		}
		transform.localScale = new Vector3(fScale, fScale, fScale);

		if(fScale >= 1.05f)
		{
			m_nBoundingDirection = 1;
		}
		else if(fScale <= 0.95f)
		{
			m_nBoundingDirection = 0;
		}
	}

	public void Show(string strTip)
	{
		m_uiLabelTip.text = strTip;
	}
}
