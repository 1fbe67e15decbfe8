using System;
using System.Collections.Generic;

public static class Friends
{
	public static int GetFriendsCount()
	{
		throw new NotImplementedException();
	}

	public static bool IsFriendsSupported()
	{
		throw new NotImplementedException();
	}

	public static void UpdateFriends(List<FriendInfo> friends)
	{
		throw new NotImplementedException();
	}
}
