/*
 * Round-trips a campaign's progress through JSON. SerializeJson writes level indexes as string
 * keys, and DeserializeJson parses them back to ints. UnlockLevel keeps maxUnlockedLevelIndex at
 * least as high as any level it unlocks.
 */
using Boomlagoon.JSON;

/// <summary>
/// A campaign's level results by level index; maxUnlockedLevelIndex is the highest level unlocked.
/// </summary>
public class CampaignProgress
{
	public DictionaryFixed<int, LevelProgress> levelProgress = new DictionaryFixed<int, LevelProgress>();
	public int maxUnlockedLevelIndex;

	public static CampaignProgress DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new CampaignProgress();
		result.maxUnlockedLevelIndex = (int)source.GetLong("maxUnlockedLevelIndex");
		var levelsObj = source.GetObject("levelProgress");
		if (levelsObj != null)
		{
			foreach (var kvp in levelsObj)
			{
				// Keys are decimal strings, as SerializeJson writes them; int.Parse throws on a
				// key that is not an integer.
				result.levelProgress.Add(int.Parse(kvp.Key), LevelProgress.DeserializeJson(kvp.Value.Obj));
			}
		}
		return result;
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "CampaignProgress");
		// A zero index is left out, so a fresh campaign's object has no maxUnlockedLevelIndex key.
		if (this.maxUnlockedLevelIndex != 0)
		{
			target.Add("maxUnlockedLevelIndex", (long)this.maxUnlockedLevelIndex);
		}
		var levelsObj = new JSONObject();
		foreach (var kvp in this.levelProgress)
		{
			levelsObj.Add(kvp.Key.ToString(), kvp.Value.SerializeJson());
		}
		target.Add("levelProgress", levelsObj);
		return target;
	}

	/// <summary>
	/// Unlocked or completed.
	/// </summary>
	public bool IsLevelUnlocked(int levelIndex)
	{
		LevelProgress progress;
		// A level with no entry counts as locked. The check uses the enum order, so any state at
		// or above Unlocked counts.
		return levelProgress.TryGetValue(levelIndex, out progress) && progress.state >= LevelStatus.Unlocked;
	}

	/// <summary>
	/// A completed level stays completed.
	/// </summary>
	public void UnlockLevel(int levelIndex)
	{
		LevelProgress progress;
		if (!levelProgress.TryGetValue(levelIndex, out progress))
		{
			progress = new LevelProgress();
			levelProgress.Add(levelIndex, progress);
		}
		if (progress.state != LevelStatus.Completed)
		{
			progress.state = LevelStatus.Unlocked;
		}
		// Unlocking a lower level never lowers the maximum; with a maximum of 5, unlocking 3
		// leaves it at 5.
		if (levelIndex > maxUnlockedLevelIndex)
		{
			maxUnlockedLevelIndex = levelIndex;
		}
	}
}
