/*
 * Turns a JSON object into a SaveTransaction: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaveTransaction
{
	public static SaveTransaction DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveTransaction();
	}
}
