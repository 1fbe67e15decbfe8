using System;
using UnityEngine;

/// <summary>
/// Counts down in game time, shows what is left on its label, asks the sync action once a second
/// and runs the action at zero.
/// </summary>
public class CountDown : MonoBehaviour
{
	private const float SyncInterval = 1f;

	public Action action;
	public UILabel label;

	private Action syncAction;
	private float endTime;
	private float nextSyncTime;
	private bool running;

	public void SetSyncAction(Action syncAction)
	{
		this.syncAction = syncAction;
	}

	public void SetTimer(float seconds)
	{
		endTime = Time.time + seconds;
		nextSyncTime = Time.time + SyncInterval;
		running = true;
		ShowTime();
	}

	private void Update()
	{
		if (!running)
		{
			return;
		}
		if (Time.time >= endTime)
		{
			running = false;
			ShowTime();
			if (action != null)
			{
				action();
			}
			return;
		}
		if (syncAction != null && Time.time >= nextSyncTime)
		{
			nextSyncTime = Time.time + SyncInterval;
			syncAction();
		}
		ShowTime();
	}

	private void ShowTime()
	{
		if (label != null)
		{
			TimeSpan left = TimeSpan.FromSeconds(Math.Ceiling(Math.Max(0f, endTime - Time.time)));
			label.text = string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
		}
	}
}
