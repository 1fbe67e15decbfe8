/*
 * Round-trips the game's data classes through their Serialize and Deserialize methods, exercises
 * the JSON parser and the type-hint decoder, and checks the setup tables: project config,
 * partners, languages and ruby packs. Tests that change shared static state (the partner price
 * table, the global project config, The.paymentService) undo it in a finally block, so later tests
 * see the original values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Boomlagoon.JSON;
using UnityEngine;
using Xunit;

/// <summary>
/// Data formats and the setup tables.
/// </summary>
public class DataTests
{
	/// <summary>
	/// Compares only public fields, one Assert.Equal each; properties and non-public fields are not
	/// checked.
	/// </summary>
	private static void AssertSameFields(object expected, object actual)
	{
		foreach (var field in expected.GetType().GetFields())
			Assert.Equal(field.GetValue(expected), field.GetValue(actual));
	}

	[Fact]
	public void CardConfigWithEveryFieldSurvivesARoundTrip()
	{
		// Every field has a non-default value, so a field the serializer drops or misreads makes
		// the comparison fail.
		var card = new CardConfig
		{
			position = new Vector3(1.5f, -2.1f, 0.25f), value = ValueKind.Queen, visible = true, gold = true,
			blue = true, green = true, lians = true, liansColor = 2, mummy = true, locks = LockColor._2,
			key = LockColor._4, leafs = 3, rotate = 1
		};
		AssertSameFields(card, CardConfig.Deserialize(card.Serialize()));
	}

	[Fact]
	public void ACardLeavesDefaultsOutAndReadsMissingKeysAsDefaults()
	{
		// A default card writes only the "_t" type tag and its three enum fields, even though
		// those are None; every other field at its default is left out.
		Assert.Equal("{\"_t\":\"CardConfig\",\"value\":\"None\",\"locks\":\"None\",\"key\":\"None\"}", new CardConfig().Serialize());
		CardConfig card = null;
		// Printed captures the console output, and an empty string means reading a partial object
		// logs nothing.
		Assert.Equal(string.Empty, TestGame.Printed(() => card = CardConfig.Deserialize("{\"value\":\"_7\"}")));
		AssertSameFields(new CardConfig { value = ValueKind._7 }, card);
	}

	[Fact]
	public void TutorialStepAndLevelRequirementsSurviveARoundTrip()
	{
		var step = new TutorialStep { tutorialKind = TutorialKind.CardDeck, action = TutorialActionKind.Deck, booster = SpellKind.Joker, canSkip = true };
		AssertSameFields(step, TutorialStep.Deserialize(step.Serialize()));
		var requirements = new LevelRequirements { ruby = 1, hours = 2, keys = 3, stars = 4 };
		AssertSameFields(requirements, LevelRequirements.Deserialize(requirements.Serialize()));
	}

	[Fact]
	public void GetStarsResponseSurvivesARoundTrip()
	{
		var response = new GetStarsResponse
		{
			stars = new Dictionary<Campaign, Dictionary<int, int>>
			{
				{ Campaign.FirstCampaign, new Dictionary<int, int> { { 1, 3 }, { 2, 1 } } },
				{ Campaign.SecondCampaign, new Dictionary<int, int> { { 1, 2 } } }
			}
		};
		// Assert.Equal on the dictionaries compares their contents, so the nested campaign and
		// level maps must match entry by entry.
		Assert.Equal(response.stars, GetStarsResponse.Deserialize(response.Serialize()).stars);
	}

	[Fact]
	public void LevelConfigPatchResponseKeepsItemsNullsAndMissingCampaign()
	{
		var full = new LevelConfigPatch { campaign = "FirstCampaign", level = 3, moves = 20, time = 90, targetScore = 1000, twoStars = 2000, threeStars = 3000, patchVersion = 5 };
		var bare = new LevelConfigPatch { level = 2 };
		// The null in the middle and the bare entry without a campaign check that the list keeps
		// its order, its nulls and unset fields.
		var response = new LevelConfigPatchResponse { patchVersion = 7, levels = new List<LevelConfigPatch> { full, null, bare } };
		var copy = LevelConfigPatchResponse.Deserialize(response.Serialize());
		Assert.Equal(7, copy.patchVersion);
		Assert.Equal(3, copy.levels.Count);
		AssertSameFields(full, copy.levels[0]);
		Assert.Null(copy.levels[1]);
		AssertSameFields(bare, copy.levels[2]);
		// A response without the levels key gives a null list, not an empty one.
		Assert.Null(LevelConfigPatchResponse.Deserialize("{}").levels);
	}

	[Fact]
	public void AutoJsonDecoderDecodesTheContentIntoTheTypeTheHintNames()
	{
		// The hint names the target class, and the hint "Error" decodes into ErrorException.
		var progress = (LevelProgress)AutoJsonDecoder.DeserializeJson(JSONObject.Parse("{\"state\":\"Completed\",\"MaxScores\":900}"), "LevelProgress");
		Assert.Equal(LevelStatus.Completed, progress.state);
		Assert.Equal(900, progress.MaxScores);
		Assert.Equal("uid1", ((FriendInfo)AutoJsonDecoder.DeserializeJson(JSONObject.Parse("{\"uid\":\"uid1\"}"), "FriendInfo")).uid);
		Assert.Equal("wrong_password", ((ErrorException)AutoJsonDecoder.DeserializeJson(JSONObject.Parse("{\"error\":\"wrong_password\"}"), "Error")).error);
	}

	[Fact]
	public void AutoJsonDecoderLogsAnUnknownHintAndReturnsNull()
	{
		object result = new object();
		// The hint is matched case-sensitively, so "Cardconfig" is not CardConfig; the result
		// starts non-null to show the call really sets it to null.
		string printed = TestGame.Printed(() => result = AutoJsonDecoder.DeserializeJson(new JSONObject(), "Cardconfig"));
		Assert.Null(result);
		Assert.Contains("Error: Unknown type hint Cardconfig", printed);
	}

	[Fact]
	public void ParserReadsNestingNumbersBooleansAndNull()
	{
		var json = JSONObject.Parse(" { \"z\" : { \"list\" : [ 1 , 2.5 , -3 , true , false , null , \"s\" , { } , [ ] ] } ,"
			+ " \"big\": 18446744073709551615, \"exp\": 1e3, \"pos\": [1, -0.5, 2] }");
		// Keys come back in the order they were written in the text.
		Assert.Equal(new[] { "z", "big", "exp", "pos" }, json.Select(pair => pair.Key));
		var list = json.GetObject("z").GetArray("list").ToList();
		// Whole numbers parse as Long and fractional ones as Number, so 1 and -3 are Long while
		// 2.5 is Number.
		Assert.Equal(new[] { JSONValueType.Long, JSONValueType.Number, JSONValueType.Long, JSONValueType.Boolean, JSONValueType.Boolean,
			JSONValueType.Null, JSONValueType.String, JSONValueType.Object, JSONValueType.Array }, list.Select(value => value.Type));
		Assert.Equal(2.5, list[1].Number);
		Assert.Equal(-3, list[2].Long);
		Assert.True(list[3].Boolean);
		Assert.Equal("s", list[6].Str);
		// 18446744073709551615 is the largest ulong and does not fit a long, so it is stored as
		// Ulong.
		Assert.Equal(JSONValueType.Ulong, json.First(pair => pair.Key == "big").Value.Type);
		// 1e3 has an exponent but still reads back as the long 1000.
		Assert.Equal(1000, json.GetLong("exp"));
		Assert.Equal(new Vector3(1f, -0.5f, 2f), json.GetVector3("pos"));
		// Writing, parsing and writing again must give the same text.
		Assert.Equal(json.ToString(), JSONObject.Parse(json.ToString()).ToString());
	}

	[Fact]
	public void EscapesAndNonAsciiSurviveWritingAndReading()
	{
		var json = JSONObject.Parse("{\"s\":\"q\\\"b\\\\s\\/n\\nt\\tr\\r\\u00e9\\u0416\"}");
		Assert.Equal("q\"b\\s/n\nt\tr\ré\u0416", json.GetString("s"));
		const string text = "Ёлка \"1\"\\\u0001\b\f";
		var written = new JSONObject();
		// Encoding keeps the Cyrillic letter out of the written JSON, and decoding after a parse
		// gives back the exact text, quotes, backslash and control characters included.
		written.Add("s", Utils.EncodeNonAsciiCharacters(text));
		Assert.DoesNotContain("Ё", written.ToString());
		Assert.Equal(text, Utils.DecodeEncodedNonAsciiCharacters(JSONObject.Parse(written.ToString()).GetString("s")));
	}

	[Theory]
	[InlineData(null)]
	[InlineData("[1,2]")]
	[InlineData("{\"a\":1")]
	[InlineData("{\"a\" 1}")]
	[InlineData("{a:1}")]
	[InlineData("{\"a\":tru}")]
	[InlineData("{\"a\":\"x}")]
	[InlineData("{\"a\":\"\\q\"}")]
	[InlineData("{\"a\":\"\\u12\"}")]
	[InlineData("{\"a\":[1 2]}")]
	[InlineData("{\"a\":1} {}")]
	public void ParserReturnsNullForMalformedOrNonObjectText(string text)
	{
		Assert.Null(JSONObject.Parse(text));
	}

	[Fact]
	public void PrepareRunsOnceUntilResetAndCopiesPricesIntoThePartnerTable()
	{
		var config = new GameObject("Config").AddComponent<ProjectConfig>();
		config.flags = new List<Flag> { Flag.MapLog };
		config.levelCount = new List<CampaignToIntPair> { new CampaignToIntPair { key = Campaign.SecondCampaign, value = 2 } };
		config.supportedPartners = new List<PartnerKind> { PartnerKind.Nopay };
		var price = new ItemPrice(1, 2, 3, 0f, 0);
		config.prices = new List<PurchaseItemPricePair> { new PurchaseItemPricePair { purchaseKind = PurchaseKind.no_ads, value = price } };
		// The table is taken before Prepare, and Assert.Same later shows that Prepare puts the
		// very price object into it.
		var table = The.partnerSetup.currentPartnerConfig.prices;
		try
		{
			config.Prepare();
			Assert.True(config.HasFlag(Flag.MapLog));
			Assert.False(config.HasFlag(Flag.VIP_ENABLED));
			Assert.Equal(2, config.GetLevelCount(Campaign.SecondCampaign));
			Assert.Equal(0, config.GetLevelCount(Campaign.FirstCampaign));
			Assert.Same(price, table[PurchaseKind.no_ads]);
			config.flags.Add(Flag.VIP_ENABLED);
			// A second Prepare leaves the cached flags alone; only after Reset is the flag added
			// later seen.
			config.Prepare();
			Assert.False(config.HasFlag(Flag.VIP_ENABLED));
			config.Reset();
			Assert.True(config.HasFlag(Flag.VIP_ENABLED));
		}
		finally
		{
			// The price table is shared through The.partnerSetup, so the added entry is removed
			// even when an assertion fails.
			table.Remove(PurchaseKind.no_ads);
		}
	}

	[Fact]
	public void APartnerTheBuildNamesWithoutItsOwnEntryStartsWithTheUnknownEntry()
	{
		// The partner goes on the global project config and is restored to None in the finally
		// block.
		GlobalSetup.projectConfig.partner = PartnerKind.Facebook;
		try
		{
			var setup = new PartnerSetup();
			Assert.Equal(PartnerKind.Facebook, setup.partner);
			Assert.NotNull(setup.currentPartnerConfig);
		}
		finally
		{
			GlobalSetup.projectConfig.partner = PartnerKind.None;
		}
	}

	[Theory]
	[InlineData(Language.English, true)]
	[InlineData(Language.Chinese, false)]
	[InlineData(Language.All, false)]
	public void ALanguageIsAllowedWhenListedAndInTheLocalizationTable(Language language, bool allowed)
	{
		// English is allowed, Chinese is not, and the All value is never allowed as a language of
		// its own.
		Assert.Equal(allowed, new LanguageSetup().IsLanguageAllowed(language));
	}

	[Fact]
	public void LanguageSetupCountsAndPicksOnlyAllowedKnownLanguages()
	{
		var setup = new LanguageSetup();
		// Exactly two languages are allowed in the test setup, and English comes first among them.
		Assert.Equal(2, setup.GetAllowedLanguagesCount());
		Assert.Equal(Language.English, setup.GetFirstAllowedLanguage());
		Assert.Equal("English", setup.GetFirstKnownCsvLanguage());
	}

	/// <summary>
	/// The pack chosen is the smallest that covers the price: 25 fits the 30-ruby pack, 26 needs
	/// the 55-ruby pack, 1500 fits exactly, and 1501 has no pack.
	/// </summary>
	[Theory]
	[InlineData(25, PurchaseKind.purchase_30_rubies)]
	[InlineData(26, PurchaseKind.purchase_55_rubies)]
	[InlineData(1500, PurchaseKind.purchase_1500_rubies)]
	[InlineData(1501, PurchaseKind.None)]
	public void MinimalPackIsTheSmallestNopayPackHoldingThePrice(int price, PurchaseKind pack)
	{
		// A fresh Nopay payment service replaces the game's own for the call, and the original is
		// put back afterwards.
		AbstractPaymentService gameService = The.paymentService;
		var service = new GameObject("PaymentService").AddComponent<NopayPaymentService>();
		service.Init("device");
		The.paymentService = service;
		try
		{
			Assert.Equal(pack, The.rubySetup.GetMinimalPack(price));
		}
		finally
		{
			The.paymentService = gameService;
		}
	}
}
