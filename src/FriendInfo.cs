using System;
using Boomlagoon.JSON;

public class FriendInfo
{
	public bool DenyRequest;

	public static FriendInfo DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public bool CanRequest(GiftType giftType)
	{
		throw new NotImplementedException();
	}
}
