using System;

public static class PrefabLibrary
{
	public static IngamePopup GetPreloadedPopup(Type popupType)
	{
		throw new NotImplementedException();
	}

	public static bool PopupExists(Type popupType)
	{
		throw new NotImplementedException();
	}
}
