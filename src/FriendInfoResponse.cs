/*
 * Turns JSON into a FriendInfoResponse with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class FriendInfoResponse
{
	public static FriendInfoResponse DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new FriendInfoResponse();
	}
}
