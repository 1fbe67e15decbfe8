/*
 * Turns a JSON object into a ReportTransactionsRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class ReportTransactionsRequest
{
	public static ReportTransactionsRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ReportTransactionsRequest();
	}
}
