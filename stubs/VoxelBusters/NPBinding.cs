// Stand-in for the VoxelBusters native-plugin kit: the NPBinding entry point that hands out
// the billing, game services, sharing and notification services (one instance of each).

public static class NPBinding
{
	private static readonly VoxelBusters.NativePlugins.Billing m_billing = new VoxelBusters.NativePlugins.Billing();
	private static readonly VoxelBusters.NativePlugins.GameServices m_gameServices = new VoxelBusters.NativePlugins.GameServices();
	private static readonly VoxelBusters.NativePlugins.Sharing m_sharing = new VoxelBusters.NativePlugins.Sharing();
	private static readonly VoxelBusters.NativePlugins.NotificationService m_notificationService = new VoxelBusters.NativePlugins.NotificationService();

	public static VoxelBusters.NativePlugins.Billing Billing
	{
		get { return m_billing; }
	}

	public static VoxelBusters.NativePlugins.GameServices GameServices
	{
		get { return m_gameServices; }
	}

	public static VoxelBusters.NativePlugins.Sharing Sharing
	{
		get { return m_sharing; }
	}

	public static VoxelBusters.NativePlugins.NotificationService NotificationService
	{
		get { return m_notificationService; }
	}
}
