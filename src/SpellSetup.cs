/*
 * Supplies the starting level of each spell for each campaign and the initial booster counts for
 * six spell kinds.
 */
using System.Collections.Generic;

public class SpellSetup : SpellSetupAbstract
{
    DictionaryFixed<SpellKind, int> initialBoosters;

    public SpellSetup()
    {
        initialBoosters = new DictionaryFixed<SpellKind, int>() {
            { SpellKind.Joker, 5 },
            { SpellKind.RemoveAllLeafs, 2 },
            { SpellKind.RemoveAllLians, 2 },
            { SpellKind.RemoveAllMummy, 2 },
            { SpellKind.OpenAllLocks, 2 },
            { SpellKind.ShowAllBoardCards, 3 }
        };
    }

    public override int GetStartLevel(Campaign campaign, SpellKind spell)
    {
        // Joker in FirstCampaign is the only pair that starts at level 8.
        if (spell == SpellKind.Joker && campaign == Campaign.FirstCampaign)
        {
            return 8;
        }

        // Every other pair gets 1, including campaigns that have no settings here.
        return 1;
    }

    public override Dictionary<SpellKind, int> GetInitialBoosters()
    {
        // Returns the stored dictionary itself, so a caller that changes it changes what later
        // calls return.
        return initialBoosters;
    }

}
