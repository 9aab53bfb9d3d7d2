// Stands in for the Google Mobile Ads plugin's AdPosition.

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}
}
