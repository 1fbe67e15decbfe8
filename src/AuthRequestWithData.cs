using Boomlagoon.JSON;

public class AuthRequestWithData
{
	public static AuthRequestWithData DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new AuthRequestWithData();
	}
}
