/*
 * Round-trips a gift request through JSON and hands new requests to Server.WrapRequest. Serialize
 * returns SerializeJson as text, writing each friend through FriendInfo.SerializeJson. The gift
 * type is written by its enum name, which DeserializeJson parses back.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// Sends a gift (or a request for one) to friends; answered by the player's friends
/// (GetFriendsResponse).
/// </summary>
public class GiftRequest : AbstractRequest
{
	public List<FriendInfo> friends;
	public GiftType giftType;
	public string message;
	public string data;

	public override string url
	{
		get { return "gift"; }
	}

	public static GiftRequest DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new GiftRequest();
		var friendsArr = source.GetArray("friends");
		if (friendsArr != null)
		{
			// Friends stays null when the array is absent, unlike in GetFriendsResponse, and
			// SerializeJson then leaves the key out.
			result.friends = new List<FriendInfo>();
			foreach (var json in friendsArr)
			{
				result.friends.Add(FriendInfo.DeserializeJson(json.Obj));
			}
		}
		string giftTypeName = source.GetString("giftType");
		// An absent or empty giftType keeps the enum's default; a name that is not in GiftType
		// makes Enum.Parse throw.
		if (!string.IsNullOrEmpty(giftTypeName))
		{
			result.giftType = (GiftType)Enum.Parse(typeof(GiftType), giftTypeName);
		}
		result.message = source.GetString("message");
		result.data = source.GetString("data");
		return result;
	}

	public static AbstractRequest GetGiftRequest(List<FriendInfo> friends, GiftType giftType, string message, string data)
	{
		return Server.WrapRequest(new GiftRequest { friends = friends, giftType = giftType, message = message, data = data });
	}

	public override string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "GiftRequest");
		if (this.friends != null)
		{
			var friendsArr = new JSONArray();
			foreach (var item in this.friends)
			{
				friendsArr.Add(item.SerializeJson());
			}
			target.Add("friends", friendsArr);
		}
		// Unlike the other fields, giftType is written even when it holds the default value.
		target.Add("giftType", this.giftType.ToString());
		if (this.message != null)
		{
			target.Add("message", this.message);
		}
		if (this.data != null)
		{
			target.Add("data", this.data);
		}
		return target;
	}
}
