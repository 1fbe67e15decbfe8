/*
 * Turns a JSON object into a SaveTransactions: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaveTransactions
{
	public static SaveTransactions DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveTransactions();
	}
}
