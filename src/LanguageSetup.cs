/*
 * Holds the current language and the set of languages the game permits, and filters that set
 * against the names the localization data knows. The allowed-language queries walk every Language
 * value, skip None and All, and keep those that pass IsLanguageAllowed. When none pass, or no
 * localization names exist, the answers fall back to the configured default language.
 */
using System;
using System.Collections.Generic;

public class LanguageSetup
{
    public Language CurrentLanguage;

    public HashSet<Language> AllowedLanguages;

    public LanguageSetup()
    {
        AllowedLanguages = new HashSet<Language>
        {
            Language.English,
            Language.Russian,
            Language.Chinese,
            Language.Latvian,
            Language.Spanish,
            Language.French,
            Language.Japanese,
            Language.Korean,
            Language.Dutch,
            Language.German
        };
        // Reads The.config, so the config must exist before this object is constructed.
        CurrentLanguage = GetDefaultLanguage();
    }

    /// <summary>
    /// A language must be both in AllowedLanguages and among the localization's known names,
    /// compared by enum name text.
    /// </summary>
    public bool IsLanguageAllowed(Language language)
    {
        // Rebuilt on every call, so a later change to Localization.knownLanguages is picked up; a
        // null array leaves the list empty and every language is refused.
        var knownLanguages = new List<string>();
        if (Localization.knownLanguages != null)
        {
            for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; i++)
            {
                knownLanguages.Add(Localization.knownLanguages[i]);
            }
        }

        return AllowedLanguages.Contains(language) && knownLanguages.Contains(language.ToString());
    }

    public string GetFirstKnownCsvLanguage()
    {
        if (Localization.knownLanguages != null && Localization.knownLanguages.Length > 0)
        {
            return Localization.knownLanguages[0];
        }
        return GetDefaultLanguage().ToString();
    }

    public int GetAllowedLanguagesCount()
    {
        int count = 0;

        foreach(Language l in Enum.GetValues(typeof(Language)))
        {
            var isAllowed = IsLanguageAllowed(l);
            var isNotNone = l != Language.None;
            var isNotAll = l != Language.All;

            if (isAllowed && isNotNone && isNotAll)
            {
                count++;
            }
        }

        return count;
    }

    public string GetFirstAllowedLanguageString()
    {
        return GetFirstAllowedLanguage().ToString();
    }

    /// <summary>
    /// Enum.GetValues returns values in numeric order, so the lowest-valued allowed language wins.
    /// </summary>
    public Language GetFirstAllowedLanguage()
    {
        foreach (Language l in Enum.GetValues(typeof(Language)))
        {
            if (IsLanguageAllowed(l) && l != Language.None && l != Language.All)
            {
                return l;
            }
        }
        return GetDefaultLanguage();
    }

    public Language GetDefaultLanguage()
    {
        return The.config.defaultLanguage;
    }
}
