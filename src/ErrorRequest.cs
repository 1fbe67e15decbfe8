using Boomlagoon.JSON;

public class ErrorRequest
{
	public static ErrorRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ErrorRequest();
	}
}
