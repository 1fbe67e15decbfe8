using UnityEngine;

/// <summary>
/// The player's settings and progress in PlayerPrefs, each under its PrefsKind name; the progress
/// under "progress".
/// </summary>
public static class Prefs
{
	private const string ProgressKey = "progress";

	public static string GetString(PrefsKind key)
	{
		return PlayerPrefs.GetString(key.ToString(), string.Empty);
	}

	public static void DeleteKey(PrefsKind key)
	{
		PlayerPrefs.DeleteKey(key.ToString());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The saved progress, or a new one when none is saved, after its OnDeserialized.
	/// </summary>
	public static ProgressAbstract LoadProgress()
	{
		string saved = PlayerPrefs.GetString(ProgressKey, string.Empty);
		Progress progress = saved == string.Empty ? new Progress() : Progress.Deserialize(saved);
		progress.OnDeserialized();
		return progress;
	}

	public static void SaveProgress()
	{
		PlayerPrefs.SetString(ProgressKey, The.progress.Serialize());
		PlayerPrefs.Save();
	}
}
