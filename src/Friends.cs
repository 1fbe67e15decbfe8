using System.Collections.Generic;

/// <summary>
/// The player's friends as the server last answered them.
/// </summary>
public static class Friends
{
	private static List<FriendInfo> friends = new List<FriendInfo>();

	public static List<FriendInfo> GetFriends()
	{
		return friends;
	}

	public static int GetFriendsCount()
	{
		return friends.Count;
	}

	public static bool IsFriendsSupported()
	{
		return The.paymentService.IsFriendsSupported();
	}

	public static void UpdateFriends(List<FriendInfo> friends)
	{
		Friends.friends = friends;
		IntegrationCallbacks.OnFriendsReceived();
	}
}
