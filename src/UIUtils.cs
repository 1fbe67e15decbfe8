using System;
using UnityEngine;

public static class UIUtils
{
	public static void SetEnabled(Transform t, bool enabled)
	{
		throw new NotImplementedException();
	}

	public static void SetTimeout(Action action, int milliseconds, string name, bool b1, bool b2)
	{
		throw new NotImplementedException();
	}
}
