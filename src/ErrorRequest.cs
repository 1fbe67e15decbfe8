/*
 * Turns JSON into an ErrorRequest with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class ErrorRequest
{
	public static ErrorRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ErrorRequest();
	}
}
