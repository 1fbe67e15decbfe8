using Boomlagoon.JSON;

public class ServerSynchronizedWealth
{
	public static ServerSynchronizedWealth DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ServerSynchronizedWealth();
	}
}
