using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Utils
{
	public static readonly DateTime UnixStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Joins values with semicolons: the first value goes in as it is, each later one after a ';'.
	/// </summary>
	public static void AppendSemicolon(StringBuilder builder, string value)
	{
		if (builder.Length > 0)
		{
			builder.Append(';');
		}
		builder.Append(value);
	}

	/// <summary>
	/// Writes each character above ASCII as the six characters \uXXXX.
	/// </summary>
	public static string EncodeNonAsciiCharacters(string s)
	{
		var builder = new StringBuilder();
		foreach (char c in s)
		{
			if (c > 127)
			{
				builder.Append("\\u").Append(((int)c).ToString("x4"));
			}
			else
			{
				builder.Append(c);
			}
		}
		return builder.ToString();
	}

	/// <summary>
	/// Turns each \uXXXX back into its character; null (a missing key) reads as empty.
	/// </summary>
	public static string DecodeEncodedNonAsciiCharacters(string s)
	{
		if (s == null)
		{
			return string.Empty;
		}
		return Regex.Replace(s, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
	}

	public static string Format00(int v)
	{
		return v.ToString("00");
	}

	/// <summary>
	/// The default value (null for objects) when the array is null or the index is outside it.
	/// </summary>
	public static T GetArrayElement<T>(T[] array, int index)
	{
		return array != null && index >= 0 && index < array.Length ? array[index] : default(T);
	}

	public static string GetDeviceName()
	{
		return SystemInfo.deviceModel;
	}

	/// <summary>
	/// The Android API level from the system description ("... / API-19 ..."); 0 elsewhere.
	/// </summary>
	public static int GetPlatformSDKLevel()
	{
		Match match = Regex.Match(SystemInfo.operatingSystem, @"API-(\d+)");
		return match.Success ? int.Parse(match.Groups[1].Value) : 0;
	}

	public static long GetUnixTime()
	{
		return (long)(DateTime.UtcNow - UnixStartTime).TotalSeconds;
	}

	/// <summary>
	/// The arguments of the page a web player runs in; this build runs in no page, so it has none.
	/// </summary>
	public static string GetWebArgument(string name)
	{
		return null;
	}

	/// <summary>
	/// The size and the last flag are for a popup window; a browser opens the page instead.
	/// </summary>
	public static void OpenUrl(string url, int width, int height, bool b)
	{
		Application.OpenURL(url);
	}
}
