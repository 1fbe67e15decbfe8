// Stand-in for NGUI's NGUITools helpers. Sounds are printed, not played; the clipboard is a string.
using UnityEngine;

public static class NGUITools
{
	public static string clipboard { get; set; }

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		return (GameObject)Object.Instantiate(prefab, parent.transform);
	}

	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	public static void DestroyImmediate(Object obj)
	{
		Object.DestroyImmediate(obj);
	}

	public static void PlaySound(AudioClip clip)
	{
		if (clip != null)
			Debug.Log("Sound: " + clip.name);
	}
}
