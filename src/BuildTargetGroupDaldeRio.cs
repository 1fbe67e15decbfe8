/*
 * Build platform groups; the explicit values from GLESEmu on leave 8, 10 and 13 unused.
 */
using UnityEngine;

public enum BuildTargetGroupDaldeRio
{
	Unknown,
	Standalone,
	WebPlayer,
	Wii,
	iPhone,
	PS3,
	XBOX360,
	Android,
	GLESEmu = 9,
	NaCl = 11,
	FlashPlayer = 12,
	Metro = 14,
	WP8 = 15,
	BB10 = 16,
	Tizen = 17
}
