/*
 * Turns a JSON object into an OfferData: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class OfferData
{
	public static OfferData DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new OfferData();
	}
}
