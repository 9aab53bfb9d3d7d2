// Stand-in for the VoxelBusters native-plugin kit: Billing (the in-app store).
// The store takes no payment: every purchase comes back FAILED, except the one purchase
// right after a test calls Billing.SucceedNextPurchase().

using System;

namespace VoxelBusters.NativePlugins
{
	public enum eBillingTransactionState
	{
		PURCHASED,
		FAILED
	}

	public enum eBillingTransactionVerificationState
	{
		SUCCESS,
		FAILED
	}

	public class BillingProduct
	{
		internal BillingProduct(string strProductIdentifier, string strLocalizedPrice)
		{
			ProductIdentifier = strProductIdentifier;
			LocalizedPrice = strLocalizedPrice;
		}

		public string ProductIdentifier { get; private set; }

		public string LocalizedPrice { get; private set; }
	}

	public class BillingTransaction
	{
		internal BillingTransaction(string strProductIdentifier, eBillingTransactionState eState, eBillingTransactionVerificationState eVerification)
		{
			ProductIdentifier = strProductIdentifier;
			TransactionState = eState;
			VerificationState = eVerification;
		}

		public string ProductIdentifier { get; private set; }

		public eBillingTransactionState TransactionState { get; private set; }

		public eBillingTransactionVerificationState VerificationState { get; private set; }
	}

	public class Billing
	{
		private static bool m_bSucceedNextPurchase;

		public static event Action<BillingProduct[], string> DidFinishProductsRequestEvent;

		public static event Action<BillingTransaction[], string> DidReceiveTransactionInfoEvent;

		internal Billing()
		{
		}

		// Test-only: the next BuyProduct (and only that one) is reported as paid.
		public static void SucceedNextPurchase()
		{
			m_bSucceedNextPurchase = true;
		}

		/// <summary>
		/// The passed list comes back unchanged, with a null error, before this call returns; the
		/// plugin asks the native store and raises DidFinishProductsRequestEvent later.
		/// </summary>
		public void RequestForBillingProducts(BillingProduct[] arrProducts)
		{
			BillingProduct[] arrResult = arrProducts ?? new BillingProduct[0];
			UnityEngine.Debug.Log("Billing: " + arrResult.Length + " products available.");
			DidFinishProductsRequestEvent?.Invoke(arrResult, null);
		}

		/// <summary>
		/// The transaction event fires before this call returns; the plugin raises it later, when
		/// the store's payment flow ends.
		/// </summary>
		public void BuyProduct(string strProductId)
		{
			bool bPaid = m_bSucceedNextPurchase;
			m_bSucceedNextPurchase = false;

			BillingTransaction transaction;
			string strError;
			if (bPaid)
			{
				transaction = new BillingTransaction(strProductId, eBillingTransactionState.PURCHASED, eBillingTransactionVerificationState.SUCCESS);
				strError = null;
				UnityEngine.Debug.Log("Billing: purchase of " + strProductId + " PURCHASED (test purchase).");
			}
			else
			{
				transaction = new BillingTransaction(strProductId, eBillingTransactionState.FAILED, eBillingTransactionVerificationState.FAILED);
				strError = "The store stand-in takes no payment.";
				UnityEngine.Debug.Log("Billing: purchase of " + strProductId + " FAILED (not paid, the store stand-in takes no payment).");
			}
			DidReceiveTransactionInfoEvent?.Invoke(new BillingTransaction[] { transaction }, strError);
		}
	}
}
