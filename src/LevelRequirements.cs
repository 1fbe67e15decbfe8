using System;
using UnityEngine;
using Boomlagoon.JSON;

/// <summary>
/// Requirements for opening a level
/// </summary>
[System.Serializable]
public class LevelRequirements {
	/// <summary>
	/// All four requirements are alternatives. Meeting any single one that is set is enough to open
	/// the level.
	/// </summary>
	public int ruby;		// rubies required for level
	public int hours;		// number of hours required
	public int keys;		// keys required for level
	public int stars;		// stars requred for level

	public LevelRequirements () {
	}
	/// <summary>
    /// Deserialize from string
    /// </summary>
    public static LevelRequirements Deserialize(string s) {
        return DeserializeJson(JSONObject.Parse(s));
    }
    /// <summary>
    /// Deserialize from json object
    /// </summary>
    public static LevelRequirements DeserializeJson(JSONObject source) {
        if (source == null) {
            return null;
        }
        return new LevelRequirements {
			ruby = (int)source.GetLong("ruby"),
			hours = (int)source.GetLong("hours"),
			keys = (int)source.GetLong("keys"),
			stars = (int)source.GetLong("stars")
		};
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
        target.Add("_t", "LevelRequirements");
        if (this.ruby != 0) {
            target.Add("ruby", (long)this.ruby);
        }
        if (this.hours != 0) {
            target.Add("hours", (long)this.hours);
        }
		if (this.keys != 0) {
			target.Add("keys", (long)this.keys);
		}
        if (this.stars != 0) {
            target.Add("stars", (long)this.stars);
        }
        return target;
    }
	/// <summary>
	/// Return true if any keys requirement present
	/// </summary>
	public bool IsKeys() {
		return keys > 0;
	}
	/// <summary>
	/// Return true if any artifact requirement present
	/// </summary>
	public bool IsArtifact() {
		return false;
	}
	/// <summary>
	/// Artifact requirement to open a level
	/// </summary>
	public ArtifactKind GetArtifact() {
		return ArtifactKind.None;
	}
	/// <summary>
	/// Return true if any friends requirement present
	/// </summary>
	public bool IsFriends() {
		return false;
	}
	/// <summary>
	/// Friends count requirement to open a level
	/// </summary>
	public int GetFriends() {
		return 0;
	}
	/// <summary>
	/// Keys requirement to open a level
	/// </summary>
	public int GetKeys() {
		return this.keys;
	}
	/// <summary>
	/// Return true if any rubies requirement present
	/// </summary>
	public bool IsRuby() {
		return ruby > 0;
	}
	/// <summary>
	/// Return rubies requirement to open a level
	/// </summary>
	public int GetRuby() {
		return this.ruby;
	}
	/// <summary>
	/// Return true if any stars requirement present
	/// </summary>
	public bool IsStars() {
		return this.stars > 0;
	}
	/// <summary>
	/// Return requirement star count to open a level
	/// </summary>
	public int GetStars() {
		return this.stars;
	}
	/// <summary>
	/// Return true if any hourly requirement present
	/// </summary>
	public bool IsTime() {
		return hours > 0;
	}
	/// <summary>
	/// Return unix time when level with this requirement(previous object level) has been finished
	/// </summary>
	public long GetTime(Campaign campaign, int index) {
		// The waiting time counts from the finish of the level before this one, not from this
		// level.
		var prevIndex = CampaignLevelIndex.GetPrevLevelIndex(campaign, index);
		var prevLevelProgress = ProgressLogic.GetLevelProgress(prevIndex.campaign, prevIndex.levelIndex);
		if (prevLevelProgress == null) {
			return 0;
		}
		// A completion time of 0 means the previous level is unfinished, so no unlock time exists
		// yet.
		if (prevLevelProgress.completionTime == 0) {
			return 0;
		}
		// Converts hours to seconds, for example 2 hours becomes 7200 seconds, which is added to
		// the previous level's completion time. This is computed as int, so very large hour counts
		// overflow before the widening to long.
		var seconds = (hours * 60 * 60);
		return prevLevelProgress.completionTime + seconds;
	}
	/// <summary>
	/// Return true if any vip requirement present
	/// </summary>
	public bool IsVip() {
		return false;
	}

	/// <summary>
	/// Fits when no requirement is set. Otherwise it fits as soon as any set requirement is met,
	/// checked in the order time, rubies, keys, stars.
	/// </summary>
	public bool Fits(Campaign campaign, int index) {
		if (!IsEmpty()) {
			if (IsTime() && FitsTime(campaign, index)) {
				return true;
			}
			if (IsRuby() && FitsRuby()) {
				return true;
			}
			if (IsKeys() && FitsKeys(campaign, index)) {
				return true;
			}
			if (IsStars() && FitsStars()) {
				return true;
			}
			return false;
		}
		return true;
	}
	/// <summary>
	/// Fits the given level.
	/// </summary>
	public bool Fits(LevelConfigAbstract level) {
		return Fits(level.Campaign, level.Index);
	}
    /// <summary>
    /// Fits the campaign with level index 1.
    /// </summary>
    public bool Fits(Campaign campaign) {
        // Checks the campaign as a whole by using its first level, index 1.
        return Fits(campaign, 1);
    }
    /// <summary>
    /// Determines if campaign stars requirement is met.
    /// </summary>
    public bool FitsStars() {
        // Compares against stars earned across all campaigns, not only the current campaign.
        return ProgressLogic.GetTotalStars() >= this.stars;
    }
    /// <summary>
    /// Determines if campaign keys requirement is met.
    /// </summary>
    public bool FitsKeys(Campaign currentCampaign, int index) {
        return ProgressLogic.GetKeys(currentCampaign, index) >= GetKeys();
    }
    /// <summary>
    /// Determines if campaign rubies requirement is met.
    /// </summary>
    public bool FitsRuby() {
        return Wealth.Get(WealthType.RUBIES) >= GetRuby();
    }
    /// <summary>
    /// Determines if campaign hours requirement is met.
    /// </summary>
    public bool FitsTime(Campaign campaign, int index) {
        var opensAt = GetTime(campaign, index);
        // No time required
        if (opensAt == 0) {
            return false;
        }
        // The comparison is strict, so the level opens only after the exact unlock second has
        // passed.
        return Utils.GetUnixTime() > opensAt;
    }

    public override string ToString() {
        return String.Format("Ruby: {0}, Hours: {1}, Keys: {2}, Stars: {3}", ruby, hours, keys, stars);
    }

	/// <summary>
	/// Requirements with only zero or negative values count as empty, which means the level is
	/// always open.
	/// </summary>
	public bool IsEmpty() {
		return !IsRuby() && !IsTime() && !IsStars() && !IsKeys();
	}
	/// <summary>
	/// Determines whether this instance fits artifact using the specified campaign.
	/// </summary>
	public bool FitsArtifact(Campaign campaign) {
		return false;
	}
	/// <summary>
	/// Determines whether this instance fits vip using the specified campaign.
	/// </summary>
	public bool FitsVip(Campaign campaign, int index) {
		return false;
	}

	/// <summary>
	/// Determines whether this instance fits friends.
	/// </summary>
	public bool FitsFriends() {
		return false;
	}

	public bool IsEqual(LevelRequirements other) {
		// Assumes other is not null.
		return ruby == other.ruby && keys == other.keys && stars == other.stars && hours == other.hours;
	}

}
