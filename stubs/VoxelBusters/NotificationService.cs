// Stand-in for the VoxelBusters native-plugin kit: NotificationService (local and remote
// notifications). Scheduled local notifications are only kept in memory until cancelled;
// nothing is ever delivered.

using System;
using System.Collections;
using System.Collections.Generic;

namespace VoxelBusters.NativePlugins
{
	[Flags]
	public enum NotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public enum eNotificationRepeatInterval
	{
		NONE
	}

	public class CrossPlatformNotification
	{
		public string AlertBody { get; set; }

		public DateTime FireDate { get; set; }

		public eNotificationRepeatInterval RepeatInterval { get; set; }

		public string SoundName { get; set; }

		public IDictionary UserInfo { get; set; }

		public iOSSpecificProperties iOSProperties { get; set; }

		public AndroidSpecificProperties AndroidProperties { get; set; }

		public class iOSSpecificProperties
		{
			public bool HasAction { get; set; }

			public string AlertAction { get; set; }
		}

		public class AndroidSpecificProperties
		{
			public string ContentTitle { get; set; }

			public string TickerText { get; set; }

			public string LargeIcon { get; set; }
		}
	}

	public class NotificationService
	{
		private int m_nLastID;
		private readonly List<CrossPlatformNotification> m_listScheduled = new List<CrossPlatformNotification>();

		// Nothing is ever delivered, so the stand-in never raises these events.
#pragma warning disable CS0067
		public static event Action<string, string> DidFinishRegisterForRemoteNotificationEvent;

		public static event Action<CrossPlatformNotification> DidLaunchWithLocalNotificationEvent;

		public static event Action<CrossPlatformNotification> DidLaunchWithRemoteNotificationEvent;

		public static event Action<CrossPlatformNotification> DidReceiveLocalNotificationEvent;

		public static event Action<CrossPlatformNotification> DidReceiveRemoteNotificationEvent;
#pragma warning restore CS0067

		internal NotificationService()
		{
		}

		// Nothing is delivered, so the types asked for change nothing.
		public void RegisterNotificationTypes(NotificationType eTypes)
		{
		}

		// Keeps the notification until cancelled and returns a new id for it.
		public string ScheduleLocalNotification(CrossPlatformNotification notification)
		{
			m_listScheduled.Add(notification);
			m_nLastID++;
			return "local_notification_" + m_nLastID;
		}

		public void CancelAllLocalNotification()
		{
			m_listScheduled.Clear();
		}

		// Host-facing: the kept notifications in scheduling order.
		public CrossPlatformNotification[] GetScheduledNotifications()
		{
			return m_listScheduled.ToArray();
		}
	}
}
