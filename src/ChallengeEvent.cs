/*
 * Turns JSON into a ChallengeEvent with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class ChallengeEvent
{
	public static ChallengeEvent DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ChallengeEvent();
	}
}
