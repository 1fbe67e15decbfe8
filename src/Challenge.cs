using Boomlagoon.JSON;

public class Challenge
{
	public static Challenge DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Challenge();
	}
}
