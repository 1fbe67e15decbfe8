using Boomlagoon.JSON;

public class SpecialEvent
{
	public static SpecialEvent DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SpecialEvent();
	}
}
