using System;
using Boomlagoon.JSON;

public class RewardsStatus
{
	public static RewardsStatus DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public static RewardsStatus GetEmpty()
	{
		throw new NotImplementedException();
	}
}
