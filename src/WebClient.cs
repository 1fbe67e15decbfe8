/*
 * Three JSON message classes that convert between Boomlagoon JSONObject trees and plain fields,
 * each with string and JSONObject forms of Deserialize and Serialize. The string forms only wrap
 * JSONObject.Parse or ToString. Writers add a "_t" tag with the class name and skip zero or null
 * fields. LevelConfigPatchResponse owns a list of LevelConfigPatch and reads and writes it through
 * that class's own methods. GetStarsResponse turns nested objects keyed by campaign name and level
 * number into a two-level dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;
using Boomlagoon.JSON;
using CommonUtils;

/// <summary>
/// Holds star counts per Campaign and level index. A campaign key whose value is {"1":3,"+2":1}
/// gives levels 1→3 and 2→1. The field stays null when the source has no "stars" object.
/// </summary>
public class GetStarsResponse {
	public Dictionary<Campaign, Dictionary<int, int>> stars;
	public GetStarsResponse() {}
	/// <summary>
	/// Deserialize from string
    /// </summary>
    public static GetStarsResponse Deserialize(string s) {
        return DeserializeJson(JSONObject.Parse(s));
    }
	/// <summary>
    /// Deserialize from json object
    /// </summary>
	public static GetStarsResponse DeserializeJson(JSONObject source) {
		if (source == null) {
			return null;
		}
		var result = new GetStarsResponse();
		var starsObj = source.GetObject("stars");
		if (starsObj != null) {
			result.stars = new Dictionary<Campaign, Dictionary<int, int>>();
			foreach (var campaignPair in starsObj) {
				// An empty key is kept under Campaign.None; a key that does not parse as a Campaign
				// is logged and skipped.
				var campaign = Campaign.None;
				try {
					var campaignName = Utils.DecodeEncodedNonAsciiCharacters(campaignPair.Key);
					if (campaignName != string.Empty) {
						// Enum.Parse is case-sensitive here and throws on a name that matches no
						// Campaign member, which sends control to the catch below. A numeric key
						// such as "3" is accepted by Enum.Parse as the value 3.
						campaign = (Campaign)Enum.Parse(typeof(Campaign), campaignName);
					}
				} catch (Exception e) {
					Debug.LogError("Enum parse error " + e);					
					continue;
				}
				var dictionary = new Dictionary<int, int>();
				foreach (var levelPair in campaignPair.Value.Obj) {
					int levelIndex;
					// Level keys may carry a leading '+'. A key that still fails to parse is skipped.
					if (!int.TryParse(levelPair.Key.TrimStart('+'), out levelIndex)) {
						continue;
					}
					// The count is cast from long to int without a range check.
					var stars = (int)levelPair.Value.Long;
					dictionary.Add(levelIndex, stars);
				}
				// Add throws on a duplicate key, so every campaign key must resolve to a different
				// Campaign. An empty key and "None" both land on Campaign.None.
				result.stars.Add(campaign, dictionary);
			}
		}
		return result;
	}
	/// <summary>
    /// Serialize to string
    /// </summary>
	public string Serialize() {
		return SerializeJson().ToString();
	}
	/// <summary>
	/// Serilaize to json
	/// </summary>
	public JSONObject SerializeJson() {
		var target = new JSONObject();
		target.Add("_t", "GetStarsResponse");
		if (this.stars != null) {
			var starsObj = new JSONObject();
			foreach (var kvp in stars) {
				var dictionary = new JSONObject();
				foreach (var item in kvp.Value) {
					// Level indexes are written with int.ToString, so they carry no '+' prefix.
					// Campaigns are written with Campaign.ToString, so Campaign.None becomes
					// "None" rather than the empty key. Both forms read back to the same entries.
					dictionary.Add(item.Key.ToString(), (long)item.Value);
				}
				starsObj.Add(kvp.Key.ToString(), dictionary);
			}
			target.Add("stars", starsObj);
		}
		return target;
	}
}

/// <summary>
/// Carries a patch version and a list of LevelConfigPatch entries. A missing "levels" array leaves
/// levels null, while an empty one gives an empty list.
/// </summary>
public class LevelConfigPatchResponse
{
    public int patchVersion;
    public List<LevelConfigPatch> levels;
    public LevelConfigPatchResponse() {}
    /// <summary>
    /// Deserialize from string
    /// </summary>
    public static LevelConfigPatchResponse Deserialize(string s)
    {
        return DeserializeJson(JSONObject.Parse(s));
    }
    /// <summary>
    /// Deserialize from json object
    /// </summary>
    public static LevelConfigPatchResponse DeserializeJson(JSONObject source)
    {
        if (source == null)
        {
            return null;
        }
        var result = new LevelConfigPatchResponse();
        result.patchVersion = (int)source.GetLong("patchVersion");
        var levelsArr = source.GetArray("levels");
        if (levelsArr != null)
        {
            result.levels = new List<LevelConfigPatch>();
            foreach (var json in levelsArr)
            {
                // If an entry's Obj is null, LevelConfigPatch.DeserializeJson returns null and
                // that null is still added, so the list keeps the array's length and order.
                var item = LevelConfigPatch.DeserializeJson(json.Obj);
                result.levels.Add(item);
            }
        }
        return result;
    }
    /// <summary>
    /// Serialize to string
    /// </summary>
    public string Serialize()
    {
        return SerializeJson().ToString();
    }
    /// <summary>
    /// Serilaize to json
    /// </summary>
    public JSONObject SerializeJson()
    {
        var target = new JSONObject();
        target.Add("_t", "LevelConfigPatchResponse");
        if (this.patchVersion != 0)
        {
            target.Add("patchVersion", (long)this.patchVersion);
        }
        if (this.levels != null)
        {
            var levelsArr = new JSONArray();
            foreach (var item in this.levels)
            {
                if (item != null)
                {
                    levelsArr.Add(item.SerializeJson());
                }
                else
                {
                    // Null items are written as JSON nulls rather than dropped, so positions in
                    // the written array match the list.
                    levelsArr.Add(new JSONValue((JSONObject)null));
                }
            }
            target.Add("levels", levelsArr);
        }
        return target;
    }
}

/// <summary>
/// Holds override values for one level. campaign stays the raw string from the JSON and is not
/// parsed into Campaign, unlike the keys of GetStarsResponse.
/// </summary>
public class LevelConfigPatch
{
    public string campaign;
    public int level;
    public int moves;
    public int time;
    public int targetScore;
    public int twoStars;
    public int threeStars;
    public int patchVersion;
    public LevelConfigPatch() {}
    /// <summary>
    /// Deserialize from string
    /// </summary>
    public static LevelConfigPatch Deserialize(string s)
    {
        return DeserializeJson(JSONObject.Parse(s));
    }
    /// <summary>
    /// Deserialize from json object
    /// </summary>
    public static LevelConfigPatch DeserializeJson(JSONObject source)
    {
        if (source == null)
        {
            return null;
        }
        var result = new LevelConfigPatch
        {
            campaign = source.GetString("campaign"),
            level = (int)source.GetLong("level"),
            moves = (int)source.GetLong("moves"),
            time = (int)source.GetLong("time"),
            targetScore = (int)source.GetLong("targetScore"),
            twoStars = (int)source.GetLong("twoStars"),
            threeStars = (int)source.GetLong("threeStars"),
            patchVersion = (int)source.GetLong("patchVersion")
        };
        return result;
    }
    /// <summary>
    /// Serialize to string
    /// </summary>
    public string Serialize()
    {
        return SerializeJson().ToString();
    }
    /// <summary>
    /// Serilaize to json
    /// </summary>
    public JSONObject SerializeJson()
    {
        var target = new JSONObject();
        target.Add("_t", "LevelConfigPatch");
        // Only a null campaign is omitted; an empty string is still written. Each int field is
        // left out when it is zero.
        if (this.campaign != null)
        {
            target.Add("campaign", this.campaign);
        }
        if (this.level != 0)
        {
            target.Add("level", (long)this.level);
        }
        if (this.moves != 0)
        {
            target.Add("moves", (long)this.moves);
        }
        if (this.time != 0)
        {
            target.Add("time", (long)this.time);
        }
        if (this.targetScore != 0)
        {
            target.Add("targetScore", (long)this.targetScore);
        }
        if (this.twoStars != 0)
        {
            target.Add("twoStars", (long)this.twoStars);
        }
        if (this.threeStars != 0)
        {
            target.Add("threeStars", (long)this.threeStars);
        }
        if (this.patchVersion != 0)
        {
            target.Add("patchVersion", (long)this.patchVersion);
        }
        return target;
    }
}
