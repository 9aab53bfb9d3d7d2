// Stand-in for the VoxelBusters native-plugin kit: NPSettings, the kit's project settings
// (this game's store products and its leaderboard / achievement ids).

namespace VoxelBusters.NativePlugins
{
	public static class NPSettings
	{
		private static readonly BillingSettings m_billingSettings = new BillingSettings();
		private static readonly GameServicesSettings m_gameServicesSettings = new GameServicesSettings();

		public static BillingSettings Billing
		{
			get { return m_billingSettings; }
		}

		public static GameServicesSettings GameServicesSettings
		{
			get { return m_gameServicesSettings; }
		}
	}

	public class BillingSettings
	{
		private static readonly string[] m_arrPrices = { "$0.99", "$2.99", "$4.99", "$9.99", "$29.99", "$59.99" };
		private readonly BillingProduct[] m_arrProducts;

		/// <summary>
		/// Every product here is fixed in code: product i gets id "coin_0" + i and the i-th price,
		/// so coin_00 is $0.99 and coin_05 is $59.99. The kit instead reads its products from the
		/// project's configured settings.
		/// </summary>
		internal BillingSettings()
		{
			m_arrProducts = new BillingProduct[m_arrPrices.Length];
			for (int i = 0; i < m_arrPrices.Length; i++)
			{
				m_arrProducts[i] = new BillingProduct("coin_0" + i, m_arrPrices[i]);
			}
		}

		public BillingProduct[] Products
		{
			get { return m_arrProducts; }
		}
	}

	public class GameServicesSettings
	{
		private readonly IDContainer[] m_arrLeaderboardIDs;
		private readonly IDContainer[] m_arrAchievementIDs;

		internal GameServicesSettings()
		{
			m_arrLeaderboardIDs = new IDContainer[3];
			for (int i = 0; i < m_arrLeaderboardIDs.Length; i++)
			{
				m_arrLeaderboardIDs[i] = new IDContainer("leaderboard_" + i);
			}
			m_arrAchievementIDs = new IDContainer[10];
			for (int i = 0; i < m_arrAchievementIDs.Length; i++)
			{
				m_arrAchievementIDs[i] = new IDContainer("achievement_" + i);
			}
		}

		public IDContainer[] LeaderboardIDCollection
		{
			get { return m_arrLeaderboardIDs; }
		}

		public IDContainer[] AchievementIDCollection
		{
			get { return m_arrAchievementIDs; }
		}
	}

	public class IDContainer
	{
		private readonly string m_strID;

		internal IDContainer(string strID)
		{
			m_strID = strID;
		}

		public string GetGlobalID()
		{
			return m_strID;
		}

		// No real platforms here, so the platform id is the global id.
		public string GetCurrentPlatformID()
		{
			return m_strID;
		}
	}
}
