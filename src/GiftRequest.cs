using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class GiftRequest
{
	public static GiftRequest DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public static AbstractRequest GetGiftRequest(List<FriendInfo> friends, GiftType giftType, string message, string data)
	{
		throw new NotImplementedException();
	}
}
