using UnityEngine;

public static class GlobalLogic
{
	/// <summary>
	/// Boosters are cast while a level is being played.
	/// </summary>
	public static bool CanCastNow(SpellKind spell)
	{
		return The.gameLogic != null && !The.gameLogic.gameEnded;
	}

	public static int GetBoosterCount(SpellKind spell)
	{
		pint count;
		return The.progress.Boosters.TryGetValue(spell, out count) ? count : 0;
	}

	/// <summary>
	/// A spell is open from the level SpellSetup names for the current level's campaign on.
	/// </summary>
	public static bool IsSpellAvailable(SpellKind spell)
	{
		LevelConfigAbstract level = The.levelAbstract;
		return level != null && level.Index >= The.spellSetup.GetStartLevel(level.Campaign, spell);
	}

	/// <summary>
	/// On unless the player switched them off (EnableNotifications set to 0).
	/// </summary>
	public static bool NotificationsEnabled()
	{
		return PlayerPrefs.GetInt(PrefsKind.EnableNotifications.ToString(), 1) == 1;
	}

	/// <summary>
	/// The default of IntegrationCallbacks.ShowGiftsAndBonusesPopup; the game has no such popup, so
	/// it only logs, as the other defaults there do.
	/// </summary>
	public static void ShowGiftsAndBonusesPopup()
	{
		Debug.Log("ShowGiftsAndBonusesPopup");
	}
}
