using System;
using Boomlagoon.JSON;

/// <summary>
/// The server's Error answer ("_t": "Error"), thrown by WWWRequestEncoder.DecodeResponse.
/// </summary>
public class ErrorException : Exception
{
	public string error;

	public ErrorException(string error) : base(error)
	{
		this.error = error;
	}

	public static ErrorException DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ErrorException(json.GetString("error"));
	}
}
