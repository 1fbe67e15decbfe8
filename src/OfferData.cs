using Boomlagoon.JSON;

public class OfferData
{
	public static OfferData DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new OfferData();
	}
}
