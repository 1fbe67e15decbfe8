using System;
using Boomlagoon.JSON;
using UnityEngine;

public class Reward
{
	public RewardType type;
	public int count;

	public Reward(RewardType type, int count)
	{
		this.type = type;
		this.count = count;
	}

	/// <summary>
	/// Reads "type" (an enum name; missing or unknown keeps RUBIES, the latter with a logged
	/// error) and "count".
	/// </summary>
	public static Reward DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		var reward = new Reward(RewardType.RUBIES, (int)json.GetLong("count"));
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(json.GetString("type"));
			if (stringEnum != string.Empty)
			{
				reward.type = (RewardType)Enum.Parse(typeof(RewardType), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		return reward;
	}
}
