// Stands in for the Google Mobile Ads plugin's IAdListener: how a client reports back to its ad.

namespace GoogleMobileAds.Common
{
	public interface IAdListener
	{
		void FireAdFailedToLoad(string strMessage);
	}
}
