/*
 * Builds a fixed table, once, that maps each ArtifactKind listed here to its shop, upgrade and
 * expiry settings, and defines the settings class those entries fill in. The static constructor
 * fills the table before Artifacts is first read, and any field an entry does not set keeps the
 * default declared on ArtifactsConfig.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public static class ArtifactsSetup
{
    /// <summary>
    /// Only the kinds added below have an entry, so indexing with any other kind throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<ArtifactKind, ArtifactsConfig> Artifacts;

    static ArtifactsSetup()
    {
        // Entries go into a local dictionary and are published in one assignment at the end, so
        // Artifacts is never seen half filled. Adding the same kind twice would throw and fail
        // type initialization.
        Dictionary<ArtifactKind, ArtifactsConfig> artifacts = new Dictionary<ArtifactKind, ArtifactsConfig>();

        // UnlockerRuby sets no UpgradeCostGold, so its cost stays 0, while the next five entries
        // use 100.
        artifacts.Add(ArtifactKind.UnlockerRuby, new ArtifactsConfig
        {
            Icon = "UnlockerRuby",
            SellPriceGold = 1,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        artifacts.Add(ArtifactKind.Crown, new ArtifactsConfig
        {
            Icon = "Crown",
            SellPriceGold = 1,
            UpgradeCostGold = 100,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        artifacts.Add(ArtifactKind.DeadlyRuby, new ArtifactsConfig
        {
            Icon = "DeadlyRuby",
            SellPriceGold = 1,
            UpgradeCostGold = 100,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        artifacts.Add(ArtifactKind.Ring, new ArtifactsConfig
        {
            Icon = "Ring",
            SellPriceGold = 1,
            UpgradeCostGold = 100,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        artifacts.Add(ArtifactKind.Ruby, new ArtifactsConfig
        {
            Icon = "Ruby",
            SellPriceGold = 1,
            UpgradeCostGold = 100,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        artifacts.Add(ArtifactKind.RubyRing, new ArtifactsConfig
        {
            Icon = "RubyRing",
            SellPriceGold = 1,
            UpgradeCostGold = 100,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
        });
        // Capped at level 1 with no upgrade cost. ExpireSeconds is
        // TimeSpan.FromDays(1).TotalSeconds, which is 86400, and every other entry leaves it null.
        artifacts.Add(ArtifactKind.UltimateRuby, new ArtifactsConfig
        {
            Icon = "UltimateRuby",
            SellPriceGold = 1,
            MaxArtifactLevel = 1,
            MonsterDrop = new Dictionary<MonsterKind, lfloat>(),
            ExpireSeconds = (float) TimeSpan.FromDays(1).TotalSeconds,
        });

        Artifacts = artifacts;
    }
}

public class ArtifactsConfig
{
    public string Icon;
    internal lfloat ShopArtifactLevelMax;
    internal lfloat ShopArtifactLevelMin;
    internal lfloat RandomWeight;
    public int BuyPriceGold = 1000;
    public int SellPriceGold;
    public bool CanSell = false;
    public float DurabilityLifeTime = 3600.0f;
    public int MaxArtifactLevel = 10;
    public int BuyPriceRuby;
    public Dictionary<MonsterKind, lfloat> MonsterDrop = new Dictionary<MonsterKind, lfloat>();
    public int UpgradeCostGold;
    public lfloat UpgradeProbability;
    public lfloat RepairCostRubies;
    public lfloat RepairCostGold;
    public float? ExpireSeconds;
    public Action<Artifact> OnCollectCallback;
    public bool Obsolete = false;

    /// <summary>
    /// Returns the flat BuyPriceGold, which is 1000 unless changed; artifactLevel does not affect
    /// the result.
    /// </summary>
    internal int GetArtifactBuyPrice(int artifactLevel)
    {
        return BuyPriceGold;
    }
}
