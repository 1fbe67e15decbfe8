using System;
using Boomlagoon.JSON;

public class Reward
{
	public RewardType type;
	public int count;

	public Reward(RewardType type, int count)
	{
		this.type = type;
		this.count = count;
	}

	public static Reward DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
