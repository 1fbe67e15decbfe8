using Boomlagoon.JSON;

public class CustomPrice
{
	public static CustomPrice DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new CustomPrice();
	}
}
