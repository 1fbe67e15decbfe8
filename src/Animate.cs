using System;
using UnityEngine;

/// <summary>
/// Pulses the card's scale while a hint is shown.
/// </summary>
public class Animate : MonoBehaviour
{
	private bool animating;

	public void StartAnimate()
	{
		animating = true;
	}

	public void StopAnimating()
	{
		animating = false;
		transform.localScale = Vector3.one;
	}

	private void Update()
	{
		if (animating)
		{
			transform.localScale = Vector3.one * (1f + 0.05f * (float)Math.Sin(Time.time * 10f));
		}
	}
}
