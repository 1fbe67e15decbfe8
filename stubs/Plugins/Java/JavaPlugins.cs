// Stand-in for the Java side of the Android plugins (GCM client and local notifications): each
// plugin class answers the static calls the game makes, as the plugin would. Answers go back as
// Unity messages to a GameObject by name, delivered on the next frame as UnitySendMessage does.
using System.Collections;
using UnityEngine;

internal static class JavaPlugins
{
	internal static void CallStatic(string className, string methodName, object[] args)
	{
		Debug.Log("Java " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		switch (methodName)
		{
			case "process":
				// GCM registration with the sender id: Google answers with a registration id.
				UnitySendMessage("GCMBridge", "RegisterOnServer", "gcm-" + args[0] + "-" + SystemInfo.deviceUniqueIdentifier);
				break;
			case "retrieveAdvertisingId":
				UnitySendMessage("GCMBridge", "RegisterAdvertisingId", "ad-" + SystemInfo.deviceUniqueIdentifier);
				break;
			case "sendNotification":
				Debug.Log("Notification scheduled for " + Utils.UnixStartTime.AddMilliseconds((long)args[0]).ToString("yyyy-MM-dd HH:mm:ss") + " UTC: " + args[1] + " - " + args[2]);
				break;
		}
	}

	private static void UnitySendMessage(string objectName, string methodName, string message)
	{
		GameObject target = Engine.Find(objectName);
		if (target == null)
		{
			Debug.LogError("UnitySendMessage: no object " + objectName);
			return;
		}
		target.GetComponent<MonoBehaviour>().StartCoroutine(Deliver(target, methodName, message));
	}

	private static IEnumerator Deliver(GameObject target, string methodName, string message)
	{
		yield return null;
		target.SendMessage(methodName, message);
	}
}
