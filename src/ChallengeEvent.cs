using Boomlagoon.JSON;

public class ChallengeEvent
{
	public static ChallengeEvent DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ChallengeEvent();
	}
}
