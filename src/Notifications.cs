/*
 * Schedules local notifications through an Android Java class. Each call opens the class, invokes
 * one static method and disposes it. Scheduling is skipped when GlobalLogic reports notifications
 * disabled, and Java exceptions are logged, not rethrown.
 */
using System;
using UnityEngine;

public static class Notifications
{
	public static void Initialize()
	{
		try
		{
			Debug.Log("Init notifications");

			AndroidJNIHelper.debug = true;
			using(AndroidJavaClass wrapper = new AndroidJavaClass("com.dalderio.steamdefense.AndroidNotifications.Notifications"))
			{
				wrapper.CallStatic("initialize");
			}
		}
		catch (Exception exception)
		{
			Debug.LogError("Exception: " + exception);
		}
	}

	public static void ScheduleLocalNotification( DateTime when, string body, string title)
	{
		if ( !GlobalLogic.NotificationsEnabled())
			return;
		// The title becomes the subject and the body becomes the message.
		SendNotification( TimeMillis( when ), title, body );
	}

	public static long TimeMillis( DateTime d )
	{
		// Milliseconds since Utils.UnixStartTime: a DateTime 1.5 seconds after that start gives
		// 1500, and the cast drops fractional milliseconds.
		return (long)(d - Utils.UnixStartTime).TotalMilliseconds;
	}

	public static void SendNotification( long when, string subject, string message )
	{
		if (!GlobalLogic.NotificationsEnabled())
			return;

		try
		{
			AndroidJNIHelper.debug = true;
			Debug.Log( "Scheduling notification on: " + when + ", subject: " + subject + ", message: " + message );
			using (AndroidJavaClass wrapper = new AndroidJavaClass("com.dalderio.steamdefense.AndroidNotifications.Notifications"))
			{
				wrapper.CallStatic("sendNotification", when, subject, message);
			}
		}
		catch (Exception exception)
		{
			Debug.LogError("Exception: " + exception);
		}
	}

	public static void RemoveAllLocalNotifications()
	{
	}
}
