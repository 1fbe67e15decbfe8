using System;

public static class LanguageUtils
{
	public static string GetFullUrlWithLanguage()
	{
		throw new NotImplementedException();
	}
}
