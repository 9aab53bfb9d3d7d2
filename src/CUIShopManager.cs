/*
 * Fills six shop slots from CInAppManager once in-app purchasing reports ready, and forwards buy
 * clicks to it. It also animates the coin label when coins arrive. AddCoinEffect commits the coins
 * to CSystemConfig first, then counts the label up over two seconds and ends on the committed
 * total.
 */
using UnityEngine;
using System.Collections;

public class CUIShopManager : MonoBehaviour 
{
	public UILabel[] m_uiLabelCoin = new UILabel[6]; 
	public UILabel[] m_uiLabelCash = new UILabel[6];
	public UILabel[] m_uiLabelDetail01 = new UILabel[6];
	public UILabel[] m_uiLabelDetail02 = new UILabel[6];
	public UILabel m_uiCoin;

	private bool bIsReady;
	private CInAppManager cInAppManager;

	public void Show()
	{
		// The manager is looked up once and cached. OnClickBuyCoin and Refresh rely on it, so Show
		// must run before them.
		if(cInAppManager == null)
		{
			cInAppManager = GameObject.FindGameObjectWithTag("GameEngine").GetComponent<CInAppManager>();
		}

		bIsReady = cInAppManager.IsReadyInApp();
		// When purchasing is not ready, the labels keep whatever text they had.
		if(bIsReady)
		{
			Refresh();
		}
	}

	public void Refresh()
	{
		string strLanguage;
		// The count is fixed at six, so every label array must hold at least six entries.
		for(int i = 0; i < 6; i++)
		{
			m_uiLabelCoin[i].text = cInAppManager.GetCoin(i).ToString();
			m_uiLabelCash[i].text = cInAppManager.GetLocalizedPrice(i);
			strLanguage = "ShopDetail" + i.ToString("00");
			m_uiLabelDetail01[i].text = CLanguageManager.GetLanguage(strLanguage);
			m_uiLabelDetail02[i].text = string.Empty;
		}
	}

	public void OnClickBuyCoin(int nIndex)
	{
		cInAppManager.BuyCoin(nIndex);
	}

	public void AddCoin(int nCoin)
	{
		StartCoroutine(AddCoinEffect(nCoin));
	}

	private IEnumerator AddCoinEffect(int nCoin)
	{
		int nOldCoin = CSystemConfig.GetCoin();
		int nNowCoin = CSystemConfig.AddCoin(nCoin);
		
		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<CSoundsManager>().PlayManyCoins();
		float fTotalDeltaTime = 0.0f;
		int nDisplayCoin = nOldCoin;
		while(true)
		{
			fTotalDeltaTime += Time.deltaTime;
			if(fTotalDeltaTime > 2.0f)
			{
				break;
			}
			// The count rises linearly. For example, adding 500 shows old + 250 at 1.0 s; past 2.0
			// s the loop exits and the committed total is shown.
			nDisplayCoin = nOldCoin + (int)(nCoin * (fTotalDeltaTime / 2.0f));
			m_uiCoin.text = nDisplayCoin.ToString();
			yield return new WaitForEndOfFrame();
		}
		
		m_uiCoin.text = nNowCoin.ToString();	
	}
}
