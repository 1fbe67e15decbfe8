using Boomlagoon.JSON;

public class InitPayment
{
	public static InitPayment DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new InitPayment();
	}
}
