/*
 * Turns a JSON object into an empty InitPayment; null input gives null.
 */
using Boomlagoon.JSON;

public class InitPayment
{
	public static InitPayment DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new InitPayment();
	}
}
