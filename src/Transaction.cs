/*
 * Turns a JSON object into a Transaction: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class Transaction
{
	public static Transaction DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Transaction();
	}
}
