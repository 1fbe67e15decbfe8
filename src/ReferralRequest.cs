using Boomlagoon.JSON;

public class ReferralRequest
{
	public static ReferralRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ReferralRequest();
	}
}
