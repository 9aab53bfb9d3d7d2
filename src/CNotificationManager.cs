using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;


/**
*	@brief	noti 매니저
*	@date	2014.06.06
*/
public class CNotificationManager : MonoBehaviour
{
    /// <summary>
    /// Edited in the Inspector as a flag mask, so several notification types can be combined.
    /// </summary>
    [SerializeField]
    [VoxelBusters.Utility.EnumMaskField(typeof(NotificationType))]
    private NotificationType  m_notificationType;


    /// <summary>
    /// Holds the IDs returned by the scheduler for the reminders set in Init.
    /// </summary>
    private ArrayList   m_scheduledNotificationIDList = new ArrayList();


	/// <summary>
	/// Every call cancels all pending local notifications and schedules four reminders afresh, so
	/// the reminders count from the most recent call, not from install. Handlers are added with +=,
	/// so calling Init more than once attaches each handler again and its log line repeats.
	/// </summary>
	public void Init()
    {
        // Registering for notification types
        RegisterNotificationTypes(m_notificationType);

        NotificationService.DidFinishRegisterForRemoteNotificationEvent += DidFinishRegisterForRemoteNotificationEvent;
        NotificationService.DidLaunchWithLocalNotificationEvent += DidLaunchWithLocalNotificationEvent;
        NotificationService.DidLaunchWithRemoteNotificationEvent += DidLaunchWithRemoteNotificationEvent;
        NotificationService.DidReceiveLocalNotificationEvent += DidReceiveLocalNotificationEvent;
        NotificationService.DidReceiveRemoteNotificationEvent += DidReceiveRemoteNotificationEvent;

        // The list is cleared and the old notifications cancelled before scheduling, so repeated
        // calls do not stack duplicate reminders.
        m_scheduledNotificationIDList.Clear();
        CancelAllLocalNotifications();


        string  strNotiId = string.Empty;

        // # D-1
        CrossPlatformNotification   NotiD1 = CreateNotification(60 * 60 * 24, eNotificationRepeatInterval.NONE
                                                , CLanguageManager.GetLanguage("Title"), CLanguageManager.GetLanguage("NotificationMsg00"));
        // 60 * 60 * 24 = 86400 seconds, one day after this call; the later reminders are 604800,
        // 2592000 and 7776000 seconds.
        strNotiId = ScheduleLocalNotification(NotiD1);
        m_scheduledNotificationIDList.Add(strNotiId);

        // # D-7
        CrossPlatformNotification   NotiD7 = CreateNotification(60 * 60 * 24 * 7, eNotificationRepeatInterval.NONE
                                                , CLanguageManager.GetLanguage("Title"), CLanguageManager.GetLanguage("NotificationMsg01"));
        strNotiId = ScheduleLocalNotification(NotiD7);
        m_scheduledNotificationIDList.Add(strNotiId);

        // # D-30
        CrossPlatformNotification   NotiD30 = CreateNotification(60 * 60 * 24 * 30, eNotificationRepeatInterval.NONE
                                                , CLanguageManager.GetLanguage("Title"), CLanguageManager.GetLanguage("NotificationMsg02"));
        strNotiId = ScheduleLocalNotification(NotiD30);
        m_scheduledNotificationIDList.Add(strNotiId);

        // # D-90
        CrossPlatformNotification   NotiD90 = CreateNotification(60 * 60 * 24 * 90, eNotificationRepeatInterval.NONE
                                                , CLanguageManager.GetLanguage("Title"), CLanguageManager.GetLanguage("NotificationMsg03"));
        strNotiId = ScheduleLocalNotification(NotiD90);
        m_scheduledNotificationIDList.Add(strNotiId);
    }

    /// <summary>
    /// 로컬 노티 생성
    /// </summary>
    CrossPlatformNotification CreateNotification(long _fireAfterSec, eNotificationRepeatInterval _repeatInterval, string strTitle, string strContent)
    {
        // Adding some dummy key value pair
        IDictionary userInfo = new Dictionary<string, string>();
        // Attached as UserInfo on each notification; none of the handlers shown reads it.
        userInfo["data"] = "custom data";

        // iOS specific properties instance
        CrossPlatformNotification.iOSSpecificProperties iosProperties = new CrossPlatformNotification.iOSSpecificProperties();
        // Indicates whether the notification has a configurable alert and shows the underlying value in the alert's button.
        iosProperties.HasAction = true;
        // A string to display instead of “Close” or “Open”.
        iosProperties.AlertAction = "alert action";

        // Android specific properties instance
        CrossPlatformNotification.AndroidSpecificProperties androidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
        // The title that appears as the notification’s title on its view or notifications list.
        androidProperties.ContentTitle = strTitle;
        // The text that appears in the status bar when your notification first arrives.
        androidProperties.TickerText = "ticker ticks over here";
        // 아이콘
        androidProperties.LargeIcon = "GameIcon.jpg";

        // Create instance
        CrossPlatformNotification _notification = new CrossPlatformNotification()
        {
            // Push when the application is in foreground or put into the NotificationCenter when the application is in background or closed
            AlertBody		= strContent,
            // Schedule for an specified time
            FireDate		= System.DateTime.Now.AddSeconds(_fireAfterSec),
            // Repeat interval
            RepeatInterval	= _repeatInterval,
            // Published notification sound
            SoundName		= "Notification.mp3",
            // Additional info
            UserInfo		= userInfo,
            // iOS specific features
            iOSProperties   = iosProperties,
            // Android specific features
            AndroidProperties   = androidProperties,
        };

        // FireDate is computed from DateTime.Now at creation time, so the delay counts from when
        // this method runs.
        return _notification;
    }

    void DidLaunchWithLocalNotificationEvent(CrossPlatformNotification _notification)
    {
        Debug.Log("Application did launch with local notification.");
    }

    void DidLaunchWithRemoteNotificationEvent(CrossPlatformNotification _notification)
    {
        Debug.Log("Application did launch with remote notification.");
    }

    void DidReceiveLocalNotificationEvent(CrossPlatformNotification _notification)
    {
        Debug.Log("Application received local notification.");
    }

    void DidReceiveRemoteNotificationEvent(CrossPlatformNotification _notification)
    {
        Debug.Log("Application received remote notification.");
    }

    void DidFinishRegisterForRemoteNotificationEvent(string _deviceToken, string _error)
    {
        // GetPrintableString is used so the log line still formats when the error is null.
        Debug.Log(string.Format("Request to register for remote notification finished. Error = {0}.", _error.GetPrintableString()));
    }

    void CancelAllLocalNotifications()
    {
        // Cancels all the existing local notification
        NPBinding.NotificationService.CancelAllLocalNotification();
    }

    string ScheduleLocalNotification(CrossPlatformNotification _notification)
    {
        return NPBinding.NotificationService.ScheduleLocalNotification(_notification);
    }

    void RegisterNotificationTypes(NotificationType _notificationTypes)
    {
        NPBinding.NotificationService.RegisterNotificationTypes(_notificationTypes);
        // The mask is passed to the service before it is logged; None still registers, it only
        // logs differently.
        if (_notificationTypes == NotificationType.None)
        {
            Debug.Log("Registered for none of the notification types.");
        }
        else
        {
            Debug.Log("Registering for notification types:");
            // Each flag is tested on its own, so a combined mask logs one line per set type.
            if ((_notificationTypes & NotificationType.Badge) != NotificationType.None)
                Debug.Log("Badge");
            if ((_notificationTypes & NotificationType.Sound) != NotificationType.None)
                Debug.Log("Sound");
            if ((_notificationTypes & NotificationType.Alert) != NotificationType.None)
                Debug.Log("Alert");
        }
    }
}
