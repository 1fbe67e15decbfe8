using UnityEngine;

/// <summary>
/// Measures a duration in game time from the moment it is made.
/// </summary>
public class Timer
{
	private readonly float start;
	private readonly float duration;

	public Timer(float duration)
	{
		start = Time.time;
		this.duration = duration;
	}

	public float GetCompletePercent()
	{
		return duration > 0 ? Mathf.Clamp01((Time.time - start) / duration) : 1f;
	}

	public bool IsEnded()
	{
		return Time.time >= start + duration;
	}
}
