/*
 * Holds project-wide build, service and content settings edited as a Unity component, and turns
 * its serialized lists into lookup structures. Prepare must run before HasFlag or GetLevelCount,
 * since both read collections it builds. It runs once until Reset clears the guard and forces a
 * rebuild. Prepare also pushes partner login options and prices into The.partnerSetup's current
 * partner config, so that config has to exist first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectConfig : MonoBehaviour
{
    public string loadBalancerUrl;
    public string lobbyServerAddress;

    public int LastBuildVersion;
    public string LastBuildMachine;
    public string LastBuildUser;
    public string BuildDate;
    public string Version;

    /// <summary>
    /// Joins the two parts with a dot, e.g. Version "1.2" and LastBuildVersion 57 give "1.2.57".
    /// </summary>
    public string FullVersion { get { return string.Format("{0}.{1}", Version, LastBuildVersion); } }

    public List<Language> Languages;
    public List<Language> AudioLanguages;
    public BuildTargetGroupDaldeRio TargetPlatform;
    public int adIDiOS;
    public int adIDAndroid;
    public string codename;
    public string bundleID;
    public string gameId;
    public string gameGroup;
    public string iOSAppID;
    public string gamePrefabsPath = "GamePrefabs/";
    public string adUnitId;
    public string houseAdId;
    public string appsFlyerKey;
    public string contentUrl;//основной контентный сервер
    public string levelsUpdateUrl;//основной сервер обновления уровней
    public string logsUrl;//отправлять ли лог пользовательских ошибок
    public string googleAnalyticsKey;
    public string googleAnalyticsAppName;//имя приложения в google analytics
    public Quality MaxQuality = Quality.Fantastic;
    public int rubiesPerGameBonus;
    public AllLevels allLevelsPrefab;
    public Language defaultLanguage = Language.English;
    public string skin;
    
    public List<Flag> flags = new List<Flag>();

    public string kakaoAppId;
    public string kakaoSecret;

    public string avocadoCpId;
    public string avocadoCpKey;

    HashSet<Flag> flagsSet;

    public PartnerKind partner;

    public string gcmSenderId;

    public string toastAppkey;

    public string unityVideoAdsGameId;

    public List<StringToStringPair> leaderboardsGooglePlay = new List<StringToStringPair>();
    internal Dictionary<string, string> leaderboardsGooglePlayDict;

    public List<CampaignToIntPair> levelCount = new List<CampaignToIntPair>();
    internal Dictionary<Campaign, int> levelCountDict;

    public List<PartnerKind> supportedPartners;
    internal HashSet<PartnerKind> supportedPartnersSet = new HashSet<PartnerKind>();

    public string bannerUnitId;

    public List<PurchaseItemPricePair> prices;
    internal Dictionary<PurchaseKind, ItemPrice> pricesMap;

    /// <summary>
    /// Clearing flagsSet defeats Prepare's early return, so all lookups are rebuilt from the
    /// current serialized lists.
    /// </summary>
    public void Reset()
    {
        flagsSet = null;
        Prepare();
    }

    public void Prepare()
    {
        // flagsSet doubles as the built-once marker for every collection below.
        if (flagsSet != null) return;

        flagsSet = new HashSet<Flag>();
        if (flags != null)
        {
            foreach (var flag in flags)
            {
                flagsSet.Add(flag);
            }
        }

        leaderboardsGooglePlayDict = new Dictionary<string, string>();
        foreach (var pair in leaderboardsGooglePlay)
        {
            // Dictionary.Add throws on a repeated key, so a duplicate leaderboard or campaign
            // entry stops Prepare partway.
            leaderboardsGooglePlayDict.Add(pair.key, pair.value);
        }

        levelCountDict = new Dictionary<Campaign, int>();
        foreach (var pair in levelCount)
        {
            levelCountDict.Add(pair.key, pair.value);
        }

        // Throws if supportedPartners is null. The set is rebuilt, so a Reset drops partners no
        // longer listed.
        supportedPartnersSet.Clear();
        supportedPartners.ForEach(kind => supportedPartnersSet.Add(kind));

        // The current partner config's login abilities add their partners even when
        // supportedPartners omits them.
        if (The.partnerSetup.currentPartnerConfig.canLoginWithFb)
        {
            supportedPartnersSet.Add(PartnerKind.Facebook);
        }
        if (The.partnerSetup.currentPartnerConfig.canLoginWithGoogle)
        {
            supportedPartnersSet.Add(PartnerKind.GooglePlus);
        }
        if (The.partnerSetup.currentPartnerConfig.canLoginWithKakao)
        {
            supportedPartnersSet.Add(PartnerKind.Kakao);
        }

        // With no prices listed, pricesMap keeps whatever value it already had.
        if (prices != null && prices.Count > 0)
        {
            pricesMap = new DictionaryFixed<PurchaseKind, ItemPrice>();
            foreach (var pair in prices)
            {
                pricesMap.Add(pair.purchaseKind, pair.value);
                // Each listed price also overwrites the partner config's entry for that purchase
                // kind.
                The.partnerSetup.currentPartnerConfig.prices[pair.purchaseKind] = pair.value;
            }
        }
    }

    public bool HasFlag(Flag flag)
    {
        // Throws NullReferenceException if Prepare has not run, since flagsSet starts null.
        return flagsSet.Contains(flag);
    }

    public int GetLevelCount(Campaign campaign)
    {
        int value;
        // A campaign missing from levelCount counts as 0 levels.
        return levelCountDict.TryGetValue(campaign, out value) ? value : 0;
    }
}

public abstract class BonusSetupAbstract
{
    public abstract Bonus GetBonus(BonusKind bonusKind);
}
