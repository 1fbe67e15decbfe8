using System;
using System.Text;

public static class Utils
{
	public static readonly DateTime UnixStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static void AppendSemicolon(StringBuilder builder, string value)
	{
		throw new NotImplementedException();
	}

	public static string EncodeNonAsciiCharacters(string s)
	{
		throw new NotImplementedException();
	}

	public static string DecodeEncodedNonAsciiCharacters(string s)
	{
		throw new NotImplementedException();
	}

	public static string Format00(int v)
	{
		throw new NotImplementedException();
	}

	public static T GetArrayElement<T>(T[] array, int index)
	{
		throw new NotImplementedException();
	}

	public static string GetDeviceName()
	{
		throw new NotImplementedException();
	}

	public static int GetPlatformSDKLevel()
	{
		throw new NotImplementedException();
	}

	public static long GetUnixTime()
	{
		throw new NotImplementedException();
	}

	public static string GetWebArgument(string name)
	{
		throw new NotImplementedException();
	}

	public static void OpenUrl(string url, int width, int height, bool b)
	{
		throw new NotImplementedException();
	}
}
