/*
 * Returns null for null JSON; otherwise returns an empty instance without looking at any keys.
 */
using Boomlagoon.JSON;

public class AuthorizationInfo
{
	public static AuthorizationInfo DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new AuthorizationInfo();
	}
}
