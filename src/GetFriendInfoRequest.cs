/*
 * Turns JSON into a GetFriendInfoRequest with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class GetFriendInfoRequest
{
	public static GetFriendInfoRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GetFriendInfoRequest();
	}
}
