/*
 * Turns JSON into a CampaignInfo with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class CampaignInfo
{
	public static CampaignInfo DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new CampaignInfo();
	}
}
