/*
 * Builds a fixed table of per-partner settings (feature flags, icon names and purchase price
 * lists), picks one partner kind for the running build, and exposes that kind and its settings.
 * The constructor fills the table first and only then calls DetectPartnerKind and SetPartner,
 * because SetPartner reads the table. DetectPartnerKind prefers a partner set in
 * GlobalSetup.projectConfig and otherwise falls back on Unity's platform checks. For the web
 * player it asks DetectWebPartner to turn a web argument into a kind. SetPartner stores the chosen
 * kind and its table entry in two public fields that other code reads.
 */
using UnityEngine;
using System.Diagnostics.CodeAnalysis;


/// <summary>
/// Each instance builds its own table and detects its partner once, when it is constructed. Nothing
/// shown here runs detection again, so switching partner later means calling SetPartner directly.
/// Both public fields below can also be assigned from outside, and only SetPartner keeps them
/// paired with the table.
/// </summary>
public class PartnerSetup
{
    /// <summary>
    /// Holds one PartnerConfig per PartnerKind. It is filled only in the constructor; a kind passed
    /// to SetPartner without an entry here takes the Unknown entry. Flags not set in an entry keep
    /// PartnerConfig's own defaults.
    /// </summary>
    protected DictionaryFixed<PartnerKind, PartnerConfig> partners;

    /// <summary>
    /// Holds the entry SetPartner picked for partner, or the Unknown entry when that kind has no
    /// row. Feature checks and price lookups made through this field therefore follow the fallback
    /// settings whenever the kind is missing from the table.
    /// </summary>
    public PartnerConfig currentPartnerConfig;
    /// <summary>
    /// Holds the kind as it was requested, not as it was resolved. After
    /// SetPartner(PartnerKind.Facebook), which has no table row, this field is Facebook while
    /// currentPartnerConfig holds the Unknown settings. Code that branches on this field sees the
    /// real kind, but the flags it reads come from the fallback.
    /// </summary>
    public PartnerKind partner;

    /// <summary>
    /// Builds the table and then selects the active partner, so a new instance has both partner and
    /// currentPartnerConfig set. Every entry sets keyOptionsEnabled, and all of them except
    /// Odnoklassniki set fullMultiplayer; a new entry that leaves either out gets PartnerConfig's
    /// default instead. Kakao and KakaoWeb carry identical price lists, built mostly with
    /// ItemPrice.ConstructWithDiscount, which no other entry uses. They are also the only entries
    /// that set pingDelay. They differ in that Kakao sets canShare, while KakaoWeb sets
    /// canLoginWithKakao.
    /// </summary>
    public PartnerSetup()
    {
        // Each {kind, config} pair is added through the dictionary's Add, in the order written.
        // Inside a config, prices = { ... } has no new, so its pairs are added to the collection
        // PartnerConfig already holds instead of replacing it. PartnerConfig must therefore create
        // that collection itself. None, Unknown, WeChat and UC list no prices, so they keep the
        // collection as PartnerConfig leaves it. PlaystoreAndroid, BriredexTest2, SelvarelD2,
        // Dorogatest, Kakao and KakaoWeb key their ruby tiers by the _playstore purchase kinds.
        // The other priced entries use the plain kinds.
        partners = new DictionaryFixed<PartnerKind, PartnerConfig>
        {
            {
                PartnerKind.None, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                }
            },
            {
                PartnerKind.Kremlin, new PartnerConfig
                {
                    localWealth = true,
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,
                    canLoginWithFb = true,
                    canLoginWithGoogle = true,
                    canLoginWithKakao = true,

                    partnerShareIcon = "unity",
                    partnerCurrencyIcon = "unity",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false)},
                    },
                }
            },
            {
                PartnerKind.VkontakteApp, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canLoginWithFb = true,
                    canShare = true,

                    partnerShareIcon = "facebook",
                    autoShare = true,

                    partnerCurrencyIcon = "xsolla",
                    authDisabled = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    },
                }
            },
            {
                PartnerKind.VkwiyiApp, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canShare = true,

                    partnerShareIcon = "facebook",

                    partnerCurrencyIcon = "xsolla",
                    authDisabled = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    },
                }
            },
            {
                PartnerKind.Inbox, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canShare = true,

                    partnerShareIcon = "inbox",
                    partnerCurrencyIcon = "inbox",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.83f, 0, 0, 2.83f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(2.83f, 0, 0, 2.83f, 0)},
                        {PurchaseKind.purchase_30_rubies, new ItemPrice(0.37f, 25, 0, 0.37f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(0.67f, 50, 5, 0.67f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(1.41f, 100, 20, 1.41f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(2.83f, 200, 60, 2.83f, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(7.11f, 500, 200, 7.11f, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(14.22f, 1000, 500, 14.22f, 0, false, false)},
                    },
                }
            },
            {
                PartnerKind.VkontakteWeb, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,

                    canShare = true,

                    partnerShareIcon = "facebook",
                    partnerCurrencyIcon = "facebook",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.PlaystoreAndroid, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canLoginWithFb = true,
                    canShare = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies_playstore, new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false)},
                        {
                            PurchaseKind.purchase_120_rubies_playstore,
                            new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false)
                        },
                        {
                            PurchaseKind.purchase_260_rubies_playstore,
                            new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false)
                        },
                        {
                            PurchaseKind.purchase_700_rubies_playstore,
                            new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false)
                        },
                        {
                            PurchaseKind.purchase_1500_rubies_playstore,
                            new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false)
                        },
                        {
                            PurchaseKind.purchase_4000_rubies_playstore,
                            new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false)
                        },
                    }
                }
            },
            {
                PartnerKind.Odnoklassniki, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "odnoklassniki",
                    partnerCurrencyIcon = "odnoklassniki",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(99f, 0, 0, 6.63f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(199f, 0, 0, 6.63f, 0)},
                        {PurchaseKind.purchase_15_rubies, new ItemPrice(15, 15, 0, 0.5f, 0, false, false)},
                        {PurchaseKind.purchase_30_rubies, new ItemPrice(30, 30, 0, 1, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(50, 50, 5, 1.66f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(100, 100, 20, 3.33f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(200, 200, 60, 6.66f, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(500, 500, 200, 16.66f, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(1000, 1000, 500, 33.33f, 0, true, false)},
                    }
                }
            },
            {
                PartnerKind.Vkontakte, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "vkontakte",
                    partnerCurrencyIcon = "vkontakte",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(9f, 0, 0, 4.43f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(19f, 0, 0, 4.43f, 0)},
                        {PurchaseKind.purchase_30_rubies, new ItemPrice(3, 30, 0, 0.70f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(5f, 50, 5, 1.16f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(10, 100, 20, 2.32f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(20, 200, 60, 4.64f, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(50, 500, 200, 11.6f, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(100, 1000, 500, 23.2f, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.Draugiem, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "draugiem",
                    partnerCurrencyIcon = "draugiemcoin",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 0, 0, 4, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(2f, 0, 0, 4, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.39f, 30, 0, 0.72f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(0.75f, 50, 5, 1.5f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(1.5f, 100, 20, 3f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(3f, 200, 60, 6f, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.Kongregate, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "kongregate",
                    partnerCurrencyIcon = "kongregate",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(20, 0, 0, 5, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(50, 0, 0, 5, 0)},
                        {PurchaseKind.purchase_30_rubies, new ItemPrice(30, 30, 0, 3, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(50, 50, 5, 5, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(100, 100, 20, 10, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(200, 200, 60, 20, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(500, 500, 200, 50, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(1000, 1000, 500, 100, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.VKAlg, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.Nopay, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    multiplayerDisabled = true,
                    chatDisabled = true,
                    realMoneyPurchaseDisabled = true,

                    prices =
                    {
                        { PurchaseKind.purchase_30_rubies, new ItemPrice(60000, 25, 0, 0f, 0, false, false)},
                        { PurchaseKind.purchase_55_rubies, new ItemPrice(100000, 50, 5, 0f, 0, false, false)},
                        { PurchaseKind.purchase_120_rubies, new ItemPrice(200000, 100, 20, 0f, 0, false, false)},
                        { PurchaseKind.purchase_260_rubies, new ItemPrice(400000, 200, 60, 0f, 0, false, false)},
                        { PurchaseKind.purchase_700_rubies, new ItemPrice(1000000, 500, 200, 0f, 0, false, false)},
                        { PurchaseKind.purchase_1500_rubies, new ItemPrice(2000000, 1000, 500, 0f, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.Admob, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.AppStoreiOS, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.Ok, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,
                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(10, 0, 0, 3.2f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(20, 0, 0, 3.2f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(5, 25, 0, 0.8f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(10, 50, 5, 1.6f, 0, false, false)},
                        {PurchaseKind.purchase_350_rubies, new ItemPrice(50, 250, 100, 8, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(100, 500, 200, 16, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(200, 1000, 500, 32, 0, false, false)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(500, 2500, 1500, 80, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.MyMailRu, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "mailru",
                    partnerCurrencyIcon = "mailrucoins",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(99f, 0, 0, 6.63f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(199f, 0, 0, 6.63f, 0)},
                        {PurchaseKind.purchase_30_rubies, new ItemPrice(30, 30, 0, 1, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(50, 50, 5, 1.66f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(100, 100, 20, 3.33f, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(200, 200, 60, 6.66f, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(500, 500, 200, 16.66f, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(1000, 1000, 500, 33.33f, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.GoogleSocialPlayers, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.BriredexTest2, new PartnerConfig
                {
                    localWealth = true,
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canLoginWithFb = true,

                    partnerShareIcon = "facebook",
                    partnerCurrencyIcon = "googlewallet",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies_playstore, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies_playstore, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies_playstore, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies_playstore, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies_playstore, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies_playstore, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.SelvarelD2, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    partnerShareIcon = "facebook",
                    partnerCurrencyIcon = "googlewallet",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies_playstore, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies_playstore, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies_playstore, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies_playstore, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies_playstore, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies_playstore, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.Dorogatest, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    partnerShareIcon = "facebook",
                    partnerCurrencyIcon = "googlewallet",

                    autoShare = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies_playstore, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies_playstore, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies_playstore, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies_playstore, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies_playstore, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies_playstore, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.OdnoklassnikiApp, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,

                    partnerShareIcon = "odnoklassniki",
                    partnerCurrencyIcon = "odnoklassniki",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.Unknown, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                }
            },
            {
                PartnerKind.WeChat, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    canShare = true,
                }
            },
            {
                PartnerKind.Aeromodel, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(10f, 0, 0, 3.2f, 1)},
                        {PurchaseKind.premium_account, new ItemPrice(20f, 0, 0, 3.2f, 1)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(5, 25, 0, 0.8f, 2, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(10f, 50, 5, 1.6f, 3, false, false)},
                        {PurchaseKind.purchase_350_rubies, new ItemPrice(50f, 250, 100, 8, 4, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(100f, 500, 200, 16, 5, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(200f, 1000, 500, 32, 6, false, false)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(500f, 2500, 1500, 80, 7, false, false)},
                    }
                }
            },
            {
                PartnerKind.Amazon, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    partnerShareIcon = "facebook",
                    partnerCurrencyIcon = "amazon",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.UC, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                }
            },
            {
                PartnerKind.MiniPlay, new PartnerConfig
                {
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    isFriendsSupported = true,
                    canShare = true,
                    autoShare = true,

                    partnerShareIcon = "miniplay",
                    partnerCurrencyIcon = "minicoin",

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(200, 0, 0, 5, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(500, 0, 0, 5, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(125, 25, 0, 1.25f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(250, 50, 5, 2.5f, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(500, 100, 20, 5, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(1000, 200, 60, 10, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(2500, 500, 200, 25, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(5000, 1000, 500, 50, 0, false, false)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(10000, 2000, 2000, 100, 0, false, false)},
                    }
                }
            },
            {
                PartnerKind.CydatraSoftware, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(1.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 0, 0, 4.99f, 0)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(0.99f, 25, 0, 0.99f, 0)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(1.99f, 50, 5, 1.99f, 0)},
                        {PurchaseKind.purchase_120_rubies, new ItemPrice(3.99f, 100, 20, 3.99f, 0)},
                        {PurchaseKind.purchase_260_rubies, new ItemPrice(7.99f, 200, 60, 7.99f, 0)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(19.99f, 500, 200, 19.99f, 0)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(39.99f, 1000, 500, 39.99f, 0)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(79.99f, 2000, 2000, 79.99f, 0)},
                    }
                }
            },
            {
                PartnerKind.Selsaria, new PartnerConfig
                {
                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,

                    authDisabled = true,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(10f, 0, 0, 3.2f, 1)},
                        {PurchaseKind.premium_account, new ItemPrice(20f, 0, 0, 3.2f, 1)},
                        {PurchaseKind.purchase_25_rubies, new ItemPrice(5, 25, 0, 0.8f, 2, false, false)},
                        {PurchaseKind.purchase_55_rubies, new ItemPrice(10f, 50, 5, 1.6f, 3, false, false)},
                        {PurchaseKind.purchase_350_rubies, new ItemPrice(50f, 250, 100, 8, 4, false, false)},
                        {PurchaseKind.purchase_700_rubies, new ItemPrice(100f, 500, 200, 16, 5, false, false)},
                        {PurchaseKind.purchase_1500_rubies, new ItemPrice(200f, 1000, 500, 32, 6, false, false)},
                        {PurchaseKind.purchase_4000_rubies, new ItemPrice(500f, 2500, 1500, 80, 7, false, false)},
                    }
                }
            },
            {
                PartnerKind.Kakao, new PartnerConfig
                {
                    isFriendsSupported = true,

                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    partnerShareIcon = "kakao",
                    partnerCurrencyIcon = "googlewallet",

                    canShare = true,
                    pingDelay = 5,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 1, 0, 4.99f, 0)},
                        // regular
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(2200, 50, 0, 0.99f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies_playstore, ItemPrice.ConstructWithDiscount(5500, 130, 0, 1.99f, 4, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies_playstore, ItemPrice.ConstructWithDiscount(11000, 270, 0, 3.99f, 7, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies_playstore, ItemPrice.ConstructWithDiscount(22000, 570, 0, 7.99f, 12, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies_playstore, ItemPrice.ConstructWithDiscount(55000, 1550, 0, 19.99f, 19, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies_playstore, ItemPrice.ConstructWithDiscount(99000, 3000, 0, 39.99f, 25, 0, false, false)},
                        // offer
                        {PurchaseKind.limited_offer_n1, ItemPrice.ConstructWithDiscount(1100, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_n2, ItemPrice.ConstructWithDiscount(2200, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s1, ItemPrice.ConstructWithDiscount(3300, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s2, ItemPrice.ConstructWithDiscount(6600, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s3, ItemPrice.ConstructWithDiscount(15400, 3000, 0, 39.99f, 25, 0, true, false)},
                    }
                }
            },
            {
                PartnerKind.KakaoWeb, new PartnerConfig
                {
                    isFriendsSupported = true,

                    profilesEnabled = true,
                    keyOptionsEnabled = true,
                    fullMultiplayer = true,
                    canLoginWithKakao = true,
                    partnerShareIcon = "kakao",
                    partnerCurrencyIcon = "googlewallet",
                    pingDelay = 5,

                    prices =
                    {
                        {PurchaseKind.no_ads, new ItemPrice(0.99f, 1, 0, 4.99f, 0)},
                        {PurchaseKind.premium_account, new ItemPrice(4.99f, 1, 0, 4.99f, 0)},
                        // regular
                        {PurchaseKind.purchase_25_rubies_playstore, new ItemPrice(2200, 50, 0, 0.99f, 0, false, false)},
                        {PurchaseKind.purchase_55_rubies_playstore, ItemPrice.ConstructWithDiscount(5500, 130, 0, 1.99f, 4, 0, false, false)},
                        {PurchaseKind.purchase_120_rubies_playstore, ItemPrice.ConstructWithDiscount(11000, 270, 0, 3.99f, 7, 0, false, false)},
                        {PurchaseKind.purchase_260_rubies_playstore, ItemPrice.ConstructWithDiscount(22000, 570, 0, 7.99f, 12, 0, false, false)},
                        {PurchaseKind.purchase_700_rubies_playstore, ItemPrice.ConstructWithDiscount(55000, 1550, 0, 19.99f, 19, 0, false, false)},
                        {PurchaseKind.purchase_1500_rubies_playstore, ItemPrice.ConstructWithDiscount(99000, 3000, 0, 39.99f, 25, 0, false, false)},
                        // offer
                        {PurchaseKind.limited_offer_n1, ItemPrice.ConstructWithDiscount(1100, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_n2, ItemPrice.ConstructWithDiscount(2200, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s1, ItemPrice.ConstructWithDiscount(3300, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s2, ItemPrice.ConstructWithDiscount(6600, 3000, 0, 39.99f, 25, 0, true, false)},
                        {PurchaseKind.limited_offer_s3, ItemPrice.ConstructWithDiscount(15400, 3000, 0, 39.99f, 25, 0, true, false)},
                    }
                }
            },
        };

        // This call must stay after the initializer. SetPartner calls TryGetValue on partners and
        // indexes the Unknown entry, and above the initializer partners would still be null, so
        // the call would throw. Detection reads GlobalSetup.projectConfig and Unity's Application,
        // so both must be usable whenever this class is constructed.
        SetPartner(DetectPartnerKind());
    }

    /// <summary>
    /// Turns the "partner" web argument into a kind by exact string match. Any value that matches
    /// no case, a missing argument included, ends at the default branch. Nothing here checks that
    /// the result has a table row; that check happens only in SetPartner.
    /// </summary>
    private PartnerKind DetectWebPartner()
    {
        // The value is compared as read, without trimming or changing case. For example, "Inbox"
        // or " ok" match no case and fall through to the default, so "Inbox" runs as Ok rather
        // than Inbox.
        var partnerName = Utils.GetWebArgument("partner");
        // This local shadows the field of the same name. Every switch branch assigns it, so it is
        // definitely assigned when it is logged and returned. The field itself stays unchanged
        // until SetPartner runs.
        PartnerKind partner;
        // Each kind returned here reaches SetPartner through DetectPartnerKind; one without an
        // entry in the constructor's table takes the Unknown entry.
        switch (partnerName)
        {
            // Inbox has its own row, with "inbox" as both its share icon and its currency icon.
            // Its price list starts at purchase_30_rubies instead of purchase_25_rubies and has no
            // 4000 tier.
            case "inbox":
                partner = PartnerKind.Inbox;
                break;
            // MiniJ has no row in the table, so SetPartner gives it the Unknown settings, which
            // list no prices. The MiniPlay row is a different kind and is not selected by this
            // case.
            case "minij":
                partner = PartnerKind.MiniJ;
                break;
            // Ok has its own row, with profiles, friends and sharing enabled. Along with Aeromodel
            // and Selsaria, it is one of only three rows priced with a purchase_350_rubies tier.
            case "ok":
                partner = PartnerKind.Ok;
                break;
            // Kongregate has its own row, with "kongregate" as both icons and eight priced items
            // ending at the 1500 tier.
            case "kongregate":
                partner = PartnerKind.Kongregate;
                break;
            // Vk has no row. The Vkontakte, VkontakteApp and VkontakteWeb rows are separate kinds,
            // so "vk" resolves to the Unknown settings.
            case "vk":
                partner = PartnerKind.Vk;
                break;
            // Dalderio has no row, so it takes the Unknown settings.
            case "mda":
                partner = PartnerKind.Dalderio;
                break;
            // The Facebook kind has no row, so it takes the Unknown settings. The "facebook" share
            // icon that several rows name is a separate string value and does not link to this
            // kind.
            case "facebook":
                partner = PartnerKind.Facebook;
                break;
            // Fog has no row, so it takes the Unknown settings.
            case "fog":
                partner = PartnerKind.Fog;
                break;
            // NotDoppler has no row, so it takes the Unknown settings.
            case "notd":
                partner = PartnerKind.NotDoppler;
                break;
            // Moimir has no row, so it takes the Unknown settings. The MyMailRu row is a different
            // kind and is not selected by this case.
            case "mm":
                partner = PartnerKind.Moimir;
                break;
            // Draugiem has its own row, with "draugiemcoin" as its currency icon. Its price list
            // stops at the 260 tier, with four ruby tiers in all.
            case "draugiem":
                partner = PartnerKind.Draugiem;
                break;
            // ToomkyGames has no row, so it takes the Unknown settings.
            case "toomk":
                partner = PartnerKind.ToomkyGames;
                break;
            // The default gives the same kind as the "ok" case, so an unrecognised or absent
            // argument runs with the Ok row rather than the Unknown one. A new partner string
            // needs its own case here, or it will quietly become Ok.
            default:
                partner = PartnerKind.Ok;
                break;
        }
        // The log shows both the resolved kind and the raw argument, so a silent fallback such as
        // "OK" becoming Ok through the default is visible here. A null argument is joined into the
        // message as an empty string.
        Debug.Log("Detected web partner = " + partner + " from argument " + partnerName);
        // The kind goes back to DetectPartnerKind, which returns it unchanged to the constructor's
        // SetPartner call.
        return partner;
    }

    /// <summary>
    /// Checks run in a fixed order and the first match wins: explicit project setting, web player,
    /// Android, iOS, Windows Phone 8, and finally Nopay. The method changes no state, so calling it
    /// again only reports a kind. The result takes effect only once it is passed to SetPartner.
    /// </summary>
    public PartnerKind DetectPartnerKind()
    {
        // None means "not set". Any other value here overrides platform detection entirely, even
        // on Android or iOS. Because of this test, the method never returns None, so the table's
        // None row is used only when a caller passes None to SetPartner directly.
        if (GlobalSetup.projectConfig.partner != PartnerKind.None)
            return GlobalSetup.projectConfig.partner;

        // This test comes before the platform tests, so a web player build always goes through the
        // web argument and never reaches the Android or iOS branches.
        if (Application.isWebPlayer)
            return DetectWebPartner();

        // An Android build with no project partner gets PlaystoreAndroid, whose row prices its
        // ruby tiers under the _playstore purchase kinds and enables Facebook login.
        if (Application.platform == RuntimePlatform.Android)
            return PartnerKind.PlaystoreAndroid;

        // An iOS build with no project partner gets AppStoreiOS, whose row uses the plain purchase
        // kinds and sets profilesEnabled but not canShare.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            return PartnerKind.AppStoreiOS;

        // This kind is passed straight to SetPartner, which gives it the Unknown entry, as the
        // table has none for it.
        if (Application.platform == RuntimePlatform.WP8Player)
            return PartnerKind.WindowsPhone;

        // Any platform not matched above lands on Nopay. Its row sets multiplayerDisabled,
        // chatDisabled and realMoneyPurchaseDisabled, and it prices only six ruby tiers. To run
        // another partner's settings on such a platform, set GlobalSetup.projectConfig.partner,
        // which the first check honours.
        return PartnerKind.Nopay;
    }

    /// <summary>
    /// Makes the given kind the active partner, with its entry in partners, or the Unknown entry
    /// when it has none.
    /// </summary>
    public void SetPartner(PartnerKind partner)
    {
        // The kind is assigned before the lookup and is never replaced by the fallback, so this
        // field keeps the requested kind even when the config below becomes the Unknown entry.
        this.partner = partner;
        // TryGetValue writes straight into the public field, and on a miss the next line
        // overwrites it with the Unknown entry. The fallback depends on the constructor having
        // added PartnerKind.Unknown; without that row, kinds that have no row of their own would
        // have nothing to fall back on. Calling this again with the same kind just repeats both
        // assignments.
        if (!partners.TryGetValue(partner, out currentPartnerConfig))
            currentPartnerConfig = partners[PartnerKind.Unknown];
    }
}
