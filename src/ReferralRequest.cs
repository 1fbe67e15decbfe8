/*
 * Turns a JSON object into a ReferralRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class ReferralRequest
{
	public static ReferralRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ReferralRequest();
	}
}
