using System;
using UnityEngine;

public static class SoundUtils
{
	public static void PlaySound(AudioClip clip)
	{
		throw new NotImplementedException();
	}

	public static void PlaySound(AudioClip clip, float volume)
	{
		throw new NotImplementedException();
	}
}
