using System;
using UnityEngine;

public static class StatisticCollector
{
	public static void Error(LogType logType, string error, string place, bool b)
	{
		throw new NotImplementedException();
	}

	public static void SupportEvent(string message, bool b)
	{
		throw new NotImplementedException();
	}
}
