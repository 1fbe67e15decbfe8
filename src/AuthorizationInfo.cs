using Boomlagoon.JSON;

public class AuthorizationInfo
{
	public static AuthorizationInfo DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new AuthorizationInfo();
	}
}
