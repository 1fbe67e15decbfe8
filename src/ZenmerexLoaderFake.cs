/*
 * Deactivates every instance after the first to wake, using a static flag.
 */
using UnityEngine;

public class ZenmerexLoaderFake:MonoBehaviour {
	static public bool shown = false;
	void Awake()
	{
		if (shown)
			NGUITools.SetActive(gameObject, false);
		else
			shown = true;
	}
}
