using Boomlagoon.JSON;

public class SaveProgressState
{
	public static SaveProgressState DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveProgressState();
	}
}
