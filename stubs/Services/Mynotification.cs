// Stand-in for device notifications (Simple Android Notifications): records each notification scheduled.
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications.Enums;

public class Mynotification
{
	static Mynotification notifications = new Mynotification();
	public readonly List<string> scheduled = new List<string>();

	public static Mynotification GetInstance()
	{
		return notifications;
	}

	public void SendNoti(string title, string message, int delaySeconds, NotificationIcon icon)
	{
		scheduled.Add(title + "|" + message + "|" + delaySeconds + "|" + icon);
	}
}

namespace Assets.SimpleAndroidNotifications.Enums
{
	public enum NotificationIcon
	{
		Coin,
		Diamond
	}
}

// The vibration plug-in's namespace; BackGroundController imports it and uses nothing from it.
namespace RDG
{
}
