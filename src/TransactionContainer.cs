/*
 * Turns a JSON object into a TransactionContainer: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class TransactionContainer
{
	public static TransactionContainer DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new TransactionContainer();
	}
}
