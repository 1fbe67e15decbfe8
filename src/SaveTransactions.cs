using Boomlagoon.JSON;

public class SaveTransactions
{
	public static SaveTransactions DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveTransactions();
	}
}
