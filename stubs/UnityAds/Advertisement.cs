// Stands in for Unity Ads' Advertisement: an ad is ready once initialised and while the device is
// online, and showing one prints it and reports it as watched to the end.

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		private static bool m_bInitialized;
		private static string m_strGameId;
		private static bool m_bTestMode;

		public static void Initialize(string gameId, bool testMode)
		{
			m_strGameId = gameId;
			m_bTestMode = testMode;
			m_bInitialized = true;
		}

		public static bool IsReady()
		{
			return m_bInitialized && Application.internetReachability != NetworkReachability.NotReachable;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult eResult;
			if(IsReady())
			{
				Debug.Log("Unity Ads: video ad played (game " + m_strGameId + ", placement " + placementId
					+ (m_bTestMode ? ", test mode" : "") + ")");
				eResult = ShowResult.Finished;
			}
			else
			{
				Debug.Log("Unity Ads: no video ad ready for placement " + placementId);
				eResult = ShowResult.Failed;
			}

			if(options != null && options.resultCallback != null)
			{
				options.resultCallback(eResult);
			}
		}
	}
}
