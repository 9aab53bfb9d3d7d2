/*
 * Spins a coin marker while the game is not in READY and jumps it forward along z each time it is
 * collected. Each collection credits coins through CSystemConfig and shows the returned value on
 * the label. Start picks the coin's value and spacing, so Init must run after Start.
 */
using UnityEngine;

public class CCoinManager : MonoBehaviour {
	#region VARIABLES
	public int m_nIndex;
	public UILabel m_uiLabelCoin;
	int m_nCoin;
	float m_fMinPoz;
	float m_fMaxPoz;
	float m_fDelta;
	#endregion

	#region UNITY_BUILTIN_METHODS
	/// <summary>
	/// Index 0 gives 1 coin placed 30 to 50 units ahead, and index 1 gives 5 coins placed 50 to 200
	/// ahead. Any other index leaves the value and both ranges at zero.
	/// </summary>
	void Start () {
		switch(m_nIndex)
		{
		case 0:
			m_nCoin = 1;
			m_fMinPoz = 30.0f;
			m_fMaxPoz = 50.0f;
			break;
		case 1:
			m_nCoin = 5;
			m_fMinPoz = 50.0f;
			m_fMaxPoz = 200.0f;
			break;
		}
	}
	
	void Update () {
		if(CSystemConfig.stateGame == CSystemConfig.STATE.READY)
			return;
		m_fDelta += Time.deltaTime;
		// The angle in degrees grows by 50000/360, about 138.9, for each second of play.
		transform.localRotation = Quaternion.Euler(new Vector3(0.0f,m_fDelta*50000.0f/360.0f,0.0f));
	}
	#endregion
	
	#region END_COIN
	public void Init()
	{
		transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		SetNextPosition();
	}
	
	public void NextMove()
	{
		SetNextPosition();
		
		// The scaled value is truncated: with m_nCoin 5 and a multiplier of 1.5, this credits 7.
		int nCoin = (int)(m_nCoin*CUserInfo.GetEventCoin());
		
		int nResult = CSystemConfig.AddCoin(nCoin);
		m_uiLabelCoin.text = nResult.ToString();
	}
	
	void SetNextPosition()
	{
		float fZPoz = transform.localPosition.z;
		fZPoz += Random.Range(m_fMinPoz,m_fMaxPoz);
		transform.localPosition = new Vector3(0.0f,0.0f,fZPoz);
	}
	
	public void UpdateAddCoin(int nCoin)
	{
		int nResult = CSystemConfig.AddCoin(nCoin);
		m_uiLabelCoin.text = nResult.ToString();
	}
	#endregion
}
