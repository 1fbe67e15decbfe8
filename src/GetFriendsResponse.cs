/*
 * Parses the server's friends answer into a list of FriendInfo, either from raw text or from
 * already parsed JSON.
 */
using System.Collections.Generic;
using Boomlagoon.JSON;

public class GetFriendsResponse
{
	public List<FriendInfo> friends;

	public static GetFriendsResponse Deserialize(string s)
	{
		return DeserializeJson(JSONObject.Parse(s));
	}

	public static GetFriendsResponse DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		// The list is created even when the answer has no friends array, so callers get an empty
		// list rather than null.
		var result = new GetFriendsResponse { friends = new List<FriendInfo>() };
		var friendsArr = source.GetArray("friends");
		if (friendsArr != null)
		{
			foreach (var json in friendsArr)
			{
				result.friends.Add(FriendInfo.DeserializeJson(json.Obj));
			}
		}
		return result;
	}
}
