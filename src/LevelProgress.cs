using System;
using Boomlagoon.JSON;

/// <summary>
/// A level's result: state, best score, stars and when it was completed (unix seconds).
/// </summary>
public class LevelProgress
{
	public LevelStatus state;
	public int MaxScores;
	public int stars;
	public long completionTime;

	public static LevelProgress DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new LevelProgress();
		string stateName = source.GetString("state");
		if (!string.IsNullOrEmpty(stateName))
		{
			result.state = (LevelStatus)Enum.Parse(typeof(LevelStatus), stateName);
		}
		result.MaxScores = (int)source.GetLong("MaxScores");
		result.stars = (int)source.GetLong("stars");
		result.completionTime = source.GetLong("completionTime");
		return result;
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "LevelProgress");
		if (this.state != LevelStatus.Unknown)
		{
			target.Add("state", this.state.ToString());
		}
		if (this.MaxScores != 0)
		{
			target.Add("MaxScores", (long)this.MaxScores);
		}
		if (this.stars != 0)
		{
			target.Add("stars", (long)this.stars);
		}
		if (this.completionTime != 0)
		{
			target.Add("completionTime", this.completionTime);
		}
		return target;
	}

	/// <summary>
	/// Saves before version 2 hold no stars, so zero means not set.
	/// </summary>
	public bool StarsInitialized()
	{
		return stars > 0;
	}
}
