using Boomlagoon.JSON;

public class W
{
	public static W DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new W();
	}
}
