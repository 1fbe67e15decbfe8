/*
 * Turns a JSON object into a VideoAdEvent: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class VideoAdEvent
{
	public static VideoAdEvent DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new VideoAdEvent();
	}
}
