using Boomlagoon.JSON;

public class P
{
	public static P DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new P();
	}
}
