using Boomlagoon.JSON;

/// <summary>
/// A friend of the player; DenyRequest once a gift or request has been sent to them.
/// </summary>
public class FriendInfo
{
	public string uid;
	public string name;
	public bool DenyRequest;

	public static FriendInfo DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		return new FriendInfo
		{
			uid = source.GetString("uid"),
			name = source.GetString("name"),
			DenyRequest = source.GetBoolean("DenyRequest")
		};
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "FriendInfo");
		if (this.uid != null)
		{
			target.Add("uid", this.uid);
		}
		if (this.name != null)
		{
			target.Add("name", this.name);
		}
		if (this.DenyRequest)
		{
			target.Add("DenyRequest", this.DenyRequest);
		}
		return target;
	}

	public bool CanRequest(GiftType giftType)
	{
		return !DenyRequest;
	}
}
