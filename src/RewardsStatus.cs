using Boomlagoon.JSON;

public class RewardsStatus
{
	public static RewardsStatus DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new RewardsStatus();
	}

	/// <summary>
	/// The status of a bonus never received.
	/// </summary>
	public static RewardsStatus GetEmpty()
	{
		return new RewardsStatus();
	}
}
