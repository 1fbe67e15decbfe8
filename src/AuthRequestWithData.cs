/*
 * Maps null JSON to null and any other object to a fresh instance, reading no fields.
 */
using Boomlagoon.JSON;

public class AuthRequestWithData
{
	public static AuthRequestWithData DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new AuthRequestWithData();
	}
}
