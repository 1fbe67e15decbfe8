/*
 * Turns a JSON object into a SaleEvent: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaleEvent
{
	public static SaleEvent DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaleEvent();
	}
}
