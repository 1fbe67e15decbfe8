using System;
using Boomlagoon.JSON;

public class FriendInvitation
{
	public long invitedOn;

	public static FriendInvitation DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
