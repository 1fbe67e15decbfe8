/*
 * Fills the ruby economy tables in code: booster prices and counts, gold packs bought with rubies,
 * and star exchange pairs. The constructor first builds the lists, then derives keyed dictionaries
 * and the booster list from them, so the lookup overrides only read prepared data. Each listed
 * booster costs 10 to 50 rubies and grants one unit.
 */
using System.Collections.Generic;

public class RubySetup : RubySetupAbstract
{
    public DictionaryFixed<SpellKind, int> BoosterPrice;
    public DictionaryFixed<SpellKind, int> BoosterCount;
    public List<GoldPackConfig> goldExchangeRates;
    public DictionaryFixed<GoldPack, GoldPackConfig> GoldExchangeRatesDict;
    public List<SpellKind> Boosters;
    public List<KeyValuePair<int, int>> starsExchangeRates;
    public DictionaryFixed<int, int> StarsExchangeRatesDict;

    public RubySetup()
    {
        BoosterPrice = new DictionaryFixed<SpellKind, int>() {
            { SpellKind.TimeFreeze, 10},
            { SpellKind.AddMoves, 15},
            { SpellKind.AddTime, 15},
            { SpellKind.Shuffle, 20},
            { SpellKind.Joker, 15 },
            { SpellKind.Mega, 30 },
            { SpellKind.Killer, 50 },
            { SpellKind.RemoveAllMummy, 10 },
            { SpellKind.ShowNextDeckCard, 50 },
            { SpellKind.ShowAllBoardCards, 50 },
            { SpellKind.RemoveAllLians, 20 },
            { SpellKind.OpenAllLocks, 25 },
            { SpellKind.RemoveAllLeafs, 30 }
        };

        BoosterCount = new DictionaryFixed<SpellKind, int>() {
            { SpellKind.TimeFreeze, 1},
            { SpellKind.AddMoves, 1},
            { SpellKind.AddTime, 1},
            { SpellKind.Shuffle, 1},
            { SpellKind.Joker, 1 },
            { SpellKind.Mega, 1 },
            { SpellKind.Killer, 1 },
            { SpellKind.RemoveAllMummy, 1 },
            { SpellKind.ShowNextDeckCard, 1 },
            { SpellKind.ShowAllBoardCards, 1 },
            { SpellKind.RemoveAllLians, 1 },
            { SpellKind.OpenAllLocks, 1 },
            { SpellKind.RemoveAllLeafs, 1 }
        };

        goldExchangeRates = new List<GoldPackConfig>() {
            new GoldPackConfig(){ Gold = 25000, Ruby = 25},
            new GoldPackConfig(){ Pack=GoldPack.Pack50, Gold = 52500, Ruby = 50},
            new GoldPackConfig(){ Pack=GoldPack.Pack100, Gold = 110000, Ruby = 100},
            new GoldPackConfig(){ Pack=GoldPack.Pack200, Gold = 230000, Ruby = 200},
            new GoldPackConfig(){ Pack=GoldPack.Pack500, Gold = 600000, Ruby = 500},
            new GoldPackConfig(){ Pack=GoldPack.Pack1000, Gold = 1250000, Ruby = 1000}
        };

        starsExchangeRates = new List<KeyValuePair<int, int>>()
        {
            new KeyValuePair<int, int>(2, 10),
            new KeyValuePair<int, int>(5, 25),
            new KeyValuePair<int, int>(10, 50),
            new KeyValuePair<int, int>(20, 100),
            new KeyValuePair<int, int>(30, 150),
            new KeyValuePair<int, int>(100, 400),
        };

        StarsExchangeRatesDict = new DictionaryFixed<int, int>();
        GoldExchangeRatesDict = new DictionaryFixed<GoldPack, GoldPackConfig>();

        // Reads through the GoldExchangeRates property, which returns the list assigned above, so
        // that list must be created before this loop.
        foreach (var gold in GoldExchangeRates)
        {
            GoldExchangeRatesDict.Add(gold.Pack, gold);
        }

        foreach (var pair in StarsExchangeRates)
        {
            StarsExchangeRatesDict.Add(pair.Key, pair.Value);
        }

        Boosters = new List<SpellKind>();
        // The booster list is taken from BoosterPrice's keys, so a spell counts as a booster only
        // if it has a price.
        foreach (var pair in BoosterPrice)
        {
            Boosters.Add(pair.Key);
        }
    }

    public override int GetBoosterCount(SpellKind spellKind)
    {
        // Unlisted spells report 0 rather than failing.
        if (!BoosterCount.ContainsKey(spellKind))
            return 0;

        return BoosterCount[spellKind];
    }

    public override int GetBoosterPrice(SpellKind spellKind)
    {
        if (!BoosterPrice.ContainsKey(spellKind))
            return 0;

        return BoosterPrice[spellKind];
    }

    public override List<GoldPackConfig> GoldExchangeRates
    {
        get
        {
            return goldExchangeRates;
        }
    }

    public override List<SpellKind> GetBoosters()
    {
        return Boosters;
    }

    public override int GetStarsExchangeRate(int stars)
    {
        // Only the six listed star counts, such as 2 or 100, are keys; other counts are not in the
        // table.
        return StarsExchangeRatesDict[stars];
    }

    public override GoldPackConfig GetGoldExchangeRate(GoldPack pack)
    {
        return GoldExchangeRatesDict[pack];
    }

    public override int StartingRubies()
    {
        return 55;
    }

    public override List<KeyValuePair<int, int>> StarsExchangeRates
    {
        get
        {
            return starsExchangeRates;
        }
    }
}
