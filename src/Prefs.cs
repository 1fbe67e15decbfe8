using System;

public static class Prefs
{
	public static void DeleteKey(PrefsKind key)
	{
		throw new NotImplementedException();
	}
}
