using System;

public static class GuiBase
{
	public static ScreenManager screenManager;

	public static void CheckOrAddUIRoot()
	{
		throw new NotImplementedException();
	}

	public static void ShowPopup(PopupKind kind)
	{
		throw new NotImplementedException();
	}

	public static void TryShowDifficultySelectorPopup(CampaignLevelIndex level, bool forced)
	{
		throw new NotImplementedException();
	}

	public static void UpdateResizeKoef()
	{
		throw new NotImplementedException();
	}

	public static void UpdateResourceListeners(ResourceType type, string reason)
	{
		throw new NotImplementedException();
	}
}
