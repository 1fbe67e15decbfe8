using Boomlagoon.JSON;

public class Payment
{
	public static Payment DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Payment();
	}
}
