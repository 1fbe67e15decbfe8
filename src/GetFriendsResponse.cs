using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class GetFriendsResponse
{
	public List<FriendInfo> friends;

	public static GetFriendsResponse Deserialize(string s)
	{
		throw new NotImplementedException();
	}

	public static GetFriendsResponse DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
