using Boomlagoon.JSON;

public class VideoAdEvent
{
	public static VideoAdEvent DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new VideoAdEvent();
	}
}
