using System;

/// <summary>
/// The player's wealth, kept in the progress: rubies (and gold, Progress.gold).
/// </summary>
public static class Wealth
{
	/// <summary>
	/// False, changing nothing, when rubies are short.
	/// </summary>
	public static bool BuyArtifactForRubies(int price, ArtifactKind artifact)
	{
		Progress progress = (Progress)The.progress;
		if (progress.rubies < price)
		{
			return false;
		}
		progress.rubies -= price;
		progress.Artifacts.Add(new Artifact { kind = artifact });
		Prefs.SaveProgress();
		IntegrationCallbacks.OnRubiesChanged();
		return true;
	}

	/// <summary>
	/// Only rubies are kept for this partner.
	/// </summary>
	public static int Get(WealthType type)
	{
		if (type != WealthType.RUBIES)
		{
			throw new ArgumentOutOfRangeException("type", type, "Only rubies are kept");
		}
		return ((Progress)The.progress).rubies;
	}
}
