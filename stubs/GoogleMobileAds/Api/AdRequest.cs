// Stands in for the Google Mobile Ads plugin's AdRequest and its Builder. A request carries no
// settings here.

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
