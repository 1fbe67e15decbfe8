using System;
using Boomlagoon.JSON;

public class LevelProgress
{
	public LevelStatus state;
	public int MaxScores;
	public int stars;
	public long completionTime;

	public static LevelProgress DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public bool StarsInitialized()
	{
		throw new NotImplementedException();
	}
}
