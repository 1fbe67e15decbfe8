using System;
using UnityEngine;
using Object = UnityEngine.Object;

public static class UIUtils
{
	/// <summary>
	/// Shows or hides what the object and its active children draw, and switches their buttons.
	/// </summary>
	public static void SetEnabled(Transform t, bool enabled)
	{
		foreach (Renderer renderer in t.GetComponentsInChildren<Renderer>())
		{
			renderer.enabled = enabled;
		}
		foreach (UIButton button in t.GetComponentsInChildren<UIButton>())
		{
			button.enabled = enabled;
		}
	}

	/// <summary>
	/// Runs the action once after the delay in game time, on an object of that name.
	/// </summary>
	public static void SetTimeout(Action action, int milliseconds, string name, bool b1, bool b2)
	{
		var go = new GameObject(name);
		var countDown = go.AddComponent<CountDown>();
		countDown.action = delegate
		{
			Object.Destroy(go);
			action();
		};
		countDown.SetTimer(milliseconds / 1000f);
	}
}
