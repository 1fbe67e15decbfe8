/*
 * Plays an audio clip through NGUI's sound helper, NGUITools.PlaySound.
 */
using UnityEngine;

public static class SoundUtils
{
	public static void PlaySound(AudioClip clip)
	{
		NGUITools.PlaySound(clip);
	}

	public static void PlaySound(AudioClip clip, float volume)
	{
		NGUITools.PlaySound(clip);
	}
}
