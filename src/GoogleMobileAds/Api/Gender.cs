/*
 * Legacy gender values, each marked obsolete, so any use raises a warning pointing to
 * AdRequest.Gender.
 */
using System;

namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		[System.Obsolete("Gender.Unknown is deprecated, use AdRequest.Gender instead.")]
		Unknown, [System.Obsolete("Gender.Male is deprecated, use AdRequest.Gender instead.")]
		Male, [System.Obsolete("Gender.Female is deprecated, use AdRequest.Gender instead.")]
		Female
	}
}
