// Stand-in for NGUI's tweens: a tween advances with game time each frame from its start value to
// its target, eased by its method, then switches itself off and runs onFinished.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	/// <summary>
	/// Three easing methods only; NGUI's UITweener.Method also offers EaseInOut, BounceIn and
	/// BounceOut.
	/// </summary>
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Method method;
	public Style style;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	private float factor;
	private float direction = 1f;
	private float startAt = -1f;

	public float tweenFactor
	{
		get { return factor; }
		set { factor = Mathf.Clamp01(value); }
	}

	public void PlayForward()
	{
		direction = 1f;
		startAt = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = 0f;
		startAt = -1f;
		Sample(0f);
	}

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.delay = 0f;
		tween.factor = 0f;
		tween.direction = 1f;
		tween.startAt = -1f;
		tween.enabled = true;
		return tween;
	}

	private void Update()
	{
		if (startAt < 0f)
			startAt = Time.time + delay;
		if (Time.time < startAt)
			return;
		// This always uses game time, where NGUI tweens ignore the time scale by default. A
		// duration of zero or less finishes here on the first frame after the delay, whereas
		// NGUI's Begin samples the end at once.
		factor += (duration > 0f ? Time.deltaTime / duration : 1f) * direction;
		if (style == Style.Loop && factor > 1f)
		{
			factor -= 1f;
		}
		else if (style == Style.PingPong && (factor > 1f || factor < 0f))
		{
			factor = factor > 1f ? 2f - factor : -factor;
			direction = -direction;
		}
		else if (style == Style.Once && (factor >= 1f || factor <= 0f))
		{
			factor = Mathf.Clamp01(factor);
			Sample(factor);
			enabled = false;
			EventDelegate.Execute(onFinished);
			return;
		}
		Sample(factor);
	}

	private void Sample(float f)
	{
		if (method == Method.EaseIn)
			f = 1f - (float)Math.Cos(f * Math.PI / 2);
		else if (method == Method.EaseOut)
			f = (float)Math.Sin(f * Math.PI / 2);
		OnUpdate(f);
	}

	protected abstract void OnUpdate(float f);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	private float value
	{
		get
		{
			var panel = GetComponent<UIPanel>();
			return panel != null ? panel.alpha : GetComponent<UIWidget>().alpha;
		}
		set
		{
			var panel = GetComponent<UIPanel>();
			if (panel != null)
				panel.alpha = value;
			else
				GetComponent<UIWidget>().alpha = value;
		}
	}

	protected override void OnUpdate(float f)
	{
		value = Mathf.Lerp(from, to, f);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration);
		tween.from = tween.value;
		tween.to = alpha;
		return tween;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float f)
	{
		// This needs a UIWidget and throws without one, while NGUI's TweenColor also colours a
		// renderer's material or a light.
		GetComponent<UIWidget>().color = Color.Lerp(from, to, f);
	}

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor tween = Begin<TweenColor>(go, duration);
		tween.from = go.GetComponent<UIWidget>().color;
		tween.to = color;
		return tween;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f)
	{
		transform.localPosition = Vector3.Lerp(from, to, f);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}
}
