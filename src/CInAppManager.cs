/*
 * Sells six coin packs through the VoxelBusters billing plugin. InitInApp stores each pack's coin
 * amount through ZalneRen.EncryptionInt. When online, it then subscribes to the plugin's product
 * and transaction events and requests the configured products. The product reply marks the store
 * ready and caches localized prices. A purchased and verified transaction is matched to a
 * configured product and passed to ResponsePurchase, which credits the coins through the shop UI.
 * With no network, InitInApp reports to CGamePlayManager.ReceiveBilling and returns before
 * subscribing to the events.
 */
using UnityEngine;

public class CInAppManager : MonoBehaviour {

	// 코인
	public static int[] m_nCoin;
	
	// Object containing the product
	private VoxelBusters.NativePlugins.BillingProduct[] 				m_products;
	// Request completion status
	private bool 														m_bProductRequestFinished; 
	// 로컬 가격 표시
	private string[] m_strLocalPrice;


	public void InitInApp() {
		
		m_nCoin = new int[6];
		m_strLocalPrice = new string[6];

		// TRUST를 이용한 안티해킹
		m_nCoin[0] = ZalneRen.EncryptionInt (300);
		m_nCoin[1] = ZalneRen.EncryptionInt (990);
		m_nCoin[2] = ZalneRen.EncryptionInt (1950);
		m_nCoin[3] = ZalneRen.EncryptionInt (4500);
		m_nCoin[4] = ZalneRen.EncryptionInt (18000);
		m_nCoin[5] = ZalneRen.EncryptionInt (45000);
		
		// Initialise billing products 
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().ReceiveBilling();
			return;
		}


		m_products = VoxelBusters.NativePlugins.NPSettings.Billing.Products;
	
		VoxelBusters.NativePlugins.Billing.DidFinishProductsRequestEvent += DidFinishProductsRequestEvent;
		VoxelBusters.NativePlugins.Billing.DidReceiveTransactionInfoEvent += DidReceiveTransactionInfoEvent; 
		
		NPBinding.Billing.RequestForBillingProducts(m_products);
	}

	public bool IsReadyInApp() { 
		return m_bProductRequestFinished;
	}

	/**
     *     Perform transaction purchase
     */
	public void BuyCoin(int nIndex)
	{ 
		// Check for request completion status
		if (m_bProductRequestFinished)
		{
			// Invoke a request to perform transaction
			NPBinding.Billing.BuyProduct(m_products[nIndex].ProductIdentifier);
		}     
		else
		{
			// Before the products have loaded, a tap only re-sends the product request, and the
			// player has to buy again once it finishes.
			NPBinding.Billing.RequestForBillingProducts(m_products);
		}
		
	}

	public void ResponsePurchase(string strID) {
		int nCoin = 0;
		
		// Product IDs coin_00 to coin_05 map to coin slots 0 to 5; any other ID leaves nCoin at 0,
		// and the shop still receives AddCoin(0).
		if(strID.Equals("coin_00")){ 
			nCoin = GetCoin(0);
			CSystemConfig.AddBuyCoinCnt(0);
		}
		else if(strID.Equals("coin_01")){
			nCoin = GetCoin(1);
			CSystemConfig.AddBuyCoinCnt(1);
		}
		else if(strID.Equals("coin_02")){
			nCoin = GetCoin(2);
			CSystemConfig.AddBuyCoinCnt(2);
		}
		else if(strID.Equals("coin_03")){
			nCoin = GetCoin(3);
			CSystemConfig.AddBuyCoinCnt(3);
		}
		else if(strID.Equals("coin_04")){
			nCoin = GetCoin(4);
			CSystemConfig.AddBuyCoinCnt(4);
		}
		else if(strID.Equals("coin_05")) 
		{
			nCoin = GetCoin(5);
			CSystemConfig.AddBuyCoinCnt(5);
		}
		
		GameObject.FindGameObjectWithTag ("UIShop").GetComponent<CUIShopManager> ().AddCoin (nCoin);
	}

	public string GetLocalizedPrice(int nIndex) {
		return m_strLocalPrice [nIndex];
	}

	public int GetCoin(int nIndex) { 
		// An index past the six slots returns 0 coins; otherwise the stored value is decoded, e.g.
		// slot 2 holds the value InitInApp built from 1950.
		if(nIndex >= m_nCoin.Length) {
			return 0;
		}

		return ZalneRen.DecryptionInt (m_nCoin [nIndex]);
	}

	/**
     *     Register delegate for products request completion
     */
	private void DidFinishProductsRequestEvent (VoxelBusters.NativePlugins.BillingProduct[] _regProductsList, string _error)
	{
		if (_regProductsList != null){
			//	Mark product request as complete, as we recieved the required info
			m_bProductRequestFinished = true;

			// Prices are copied by position, so the order of the reply decides which slot each
			// price fills.
			for(int i=0; i < _regProductsList.Length; i++) {
				m_strLocalPrice[i] = (_regProductsList[i].LocalizedPrice);			
			}
		}
	}
	
	/**
	 *	Register delegate for transaction request
	 */
	private void DidReceiveTransactionInfoEvent (VoxelBusters.NativePlugins.BillingTransaction[] _transactionList, string _error)
	{
 		if (_transactionList != null){   
			foreach (VoxelBusters.NativePlugins.BillingTransaction _transaction in _transactionList){
				// Only transactions whose state and verification read PURCHASED and SUCCESS are
				// credited; the others in the list are skipped.
				if (_transaction.TransactionState.ToString().Equals("PURCHASED") && _transaction.VerificationState.ToString().Equals("SUCCESS")){ 
					
					for(int i=0; i < m_products.Length; i++) {
						if(_transaction.ProductIdentifier.ToString().Equals(m_products[i].ProductIdentifier)) {
							ResponsePurchase(m_products[i].ProductIdentifier);
							break;
						}
					}
				}
			}   
		}   
	}
}
