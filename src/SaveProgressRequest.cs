using Boomlagoon.JSON;

public class SaveProgressRequest
{
	public static SaveProgressRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveProgressRequest();
	}
}
