using Boomlagoon.JSON;

public class TriggerData
{
	public static TriggerData DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new TriggerData();
	}
}
