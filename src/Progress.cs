using System;
using Boomlagoon.JSON;

/// <summary>
/// The player's progress, the one ProgressAbstract the game creates; it also keeps the player's
/// rubies and gold. Prefs keeps it in PlayerPrefs as the JSON below.
/// </summary>
[Serializable]
public class Progress : ProgressAbstract
{
	public int rubies;
	public int gold;

	/// <summary>
	/// A new game: the current save format, the starting rubies and boosters.
	/// </summary>
	public Progress()
	{
		SaveVersion = CurrentSaveFormat;
		rubies = The.rubySetup.StartingRubies();
		foreach (var pair in The.spellSetup.GetInitialBoosters())
		{
			Boosters.Add(pair.Key, pair.Value);
		}
	}

	/// <summary>
	/// A save without SaveVersion is a version 0 save, for OnDeserialized to migrate.
	/// </summary>
	public static Progress Deserialize(string s)
	{
		return DeserializeJson(JSONObject.Parse(s));
	}

	public static Progress DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new Progress();
		result.SaveVersion = (int)source.GetLong("SaveVersion");
		result.bonusStars = (int)source.GetLong("bonusStars");
		result.rubies = (int)source.GetLong("rubies");
		result.gold = (int)source.GetLong("gold");
		// A save without boosters keeps the starting ones.
		var boostersObj = source.GetObject("Boosters");
		if (boostersObj != null)
		{
			result.Boosters.Clear();
			foreach (var kvp in boostersObj)
			{
				result.Boosters.Add((SpellKind)Enum.Parse(typeof(SpellKind), kvp.Key), (int)kvp.Value.Long);
			}
		}
		var campaignsObj = source.GetObject("ProgressByCampaign");
		if (campaignsObj != null)
		{
			foreach (var kvp in campaignsObj)
			{
				result.ProgressByCampaign.Add((Campaign)Enum.Parse(typeof(Campaign), kvp.Key), CampaignProgress.DeserializeJson(kvp.Value.Obj));
			}
		}
		var artifactsArr = source.GetArray("Artifacts");
		if (artifactsArr != null)
		{
			foreach (var json in artifactsArr)
			{
				result.Artifacts.Add(Artifact.DeserializeJson(json.Obj));
			}
		}
		var invitedObj = source.GetObject("InvitedFriends");
		if (invitedObj != null)
		{
			foreach (var kvp in invitedObj)
			{
				result.InvitedFriends.Add(kvp.Key, FriendInvitation.DeserializeJson(kvp.Value.Obj));
			}
		}
		return result;
	}

	public override string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "Progress");
		if (this.SaveVersion != 0)
		{
			target.Add("SaveVersion", (long)this.SaveVersion);
		}
		if (this.bonusStars != 0)
		{
			target.Add("bonusStars", (long)this.bonusStars);
		}
		if (this.rubies != 0)
		{
			target.Add("rubies", (long)this.rubies);
		}
		if (this.gold != 0)
		{
			target.Add("gold", (long)this.gold);
		}
		var boostersObj = new JSONObject();
		foreach (var kvp in this.Boosters)
		{
			boostersObj.Add(kvp.Key.ToString(), (long)(int)kvp.Value);
		}
		target.Add("Boosters", boostersObj);
		var campaignsObj = new JSONObject();
		foreach (var kvp in this.ProgressByCampaign)
		{
			campaignsObj.Add(kvp.Key.ToString(), kvp.Value.SerializeJson());
		}
		target.Add("ProgressByCampaign", campaignsObj);
		var artifactsArr = new JSONArray();
		foreach (var item in this.Artifacts)
		{
			artifactsArr.Add(item.SerializeJson());
		}
		target.Add("Artifacts", artifactsArr);
		var invitedObj = new JSONObject();
		foreach (var kvp in this.InvitedFriends)
		{
			invitedObj.Add(kvp.Key, kvp.Value.SerializeJson());
		}
		target.Add("InvitedFriends", invitedObj);
		return target;
	}
}
