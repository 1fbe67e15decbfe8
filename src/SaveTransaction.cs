using Boomlagoon.JSON;

public class SaveTransaction
{
	public static SaveTransaction DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveTransaction();
	}
}
