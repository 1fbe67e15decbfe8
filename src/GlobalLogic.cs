using System;

public static class GlobalLogic
{
	public static bool CanCastNow(SpellKind spell)
	{
		throw new NotImplementedException();
	}

	public static int GetBoosterCount(SpellKind spell)
	{
		throw new NotImplementedException();
	}

	public static bool IsSpellAvailable(SpellKind spell)
	{
		throw new NotImplementedException();
	}

	public static bool NotificationsEnabled()
	{
		throw new NotImplementedException();
	}

	public static void ShowGiftsAndBonusesPopup()
	{
		throw new NotImplementedException();
	}
}
