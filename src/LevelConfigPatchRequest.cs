using Boomlagoon.JSON;

public class LevelConfigPatchRequest
{
	public static LevelConfigPatchRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelConfigPatchRequest();
	}
}
