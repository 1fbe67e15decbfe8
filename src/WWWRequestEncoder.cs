using System;
using Boomlagoon.JSON;
using UnityEngine;

public static class WWWRequestEncoder
{
	/// <summary>
	/// Throws ErrorException when the server answered with an Error.
	/// </summary>
	public static T DecodeResponse<T>(WWWRequest request, Func<string, T> decoder)
	{
		string text = request.www.ResponseText();
		JSONObject json = JSONObject.Parse(text);
		if (json != null && json.GetString("_t") == "Error")
		{
			throw ErrorException.DeserializeJson(json);
		}
		return decoder(text);
	}

	/// <summary>
	/// Null when the config names no lobby server. The login token of a wrapped request goes in the
	/// query.
	/// </summary>
	public static WWWRequest EncodeRequestWWWPost(AbstractRequest request)
	{
		string address = The.config.lobbyServerAddress;
		if (string.IsNullOrEmpty(address))
		{
			return null;
		}
		string url = address + request.url;
		if (request.loginToken != null)
		{
			url += (url.Contains("?") ? "&" : "?") + "loginToken=" + WWW.EscapeURL(request.loginToken);
		}
		return new WWWRequest { www = new HTTP.Request(url, request.Serialize()) };
	}
}
