using Boomlagoon.JSON;

public class Transaction
{
	public static Transaction DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Transaction();
	}
}
