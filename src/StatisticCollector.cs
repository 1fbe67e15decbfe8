using UnityEngine;

/// <summary>
/// Errors and support messages for the game's statistics; there is no statistics service here, so
/// they go to the log.
/// </summary>
public static class StatisticCollector
{
	public static void Error(LogType logType, string error, string place, bool b)
	{
		Debug.Log("Statistics " + logType + ": " + error + (string.IsNullOrEmpty(place) ? string.Empty : " in " + place));
	}

	public static void SupportEvent(string message, bool b)
	{
		Debug.Log("Support event: " + message);
	}
}
