/*
 * Turns JSON into a GetWealthRequest with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class GetWealthRequest
{
	public static GetWealthRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GetWealthRequest();
	}
}
