public static class LanguageUtils
{
	/// <summary>
	/// The game's page (the contentUrl setting) in the current language.
	/// </summary>
	public static string GetFullUrlWithLanguage()
	{
		return The.config.contentUrl + "?lang=" + The.languageSetup.CurrentLanguage;
	}
}
