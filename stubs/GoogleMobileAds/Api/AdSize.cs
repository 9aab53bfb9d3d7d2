// Stands in for the Google Mobile Ads plugin's AdSize.

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		private int m_nWidth;
		private int m_nHeight;

		private AdSize(int nWidth, int nHeight)
		{
			m_nWidth = nWidth;
			m_nHeight = nHeight;
		}

		public override string ToString()
		{
			return m_nWidth + "x" + m_nHeight;
		}
	}
}
