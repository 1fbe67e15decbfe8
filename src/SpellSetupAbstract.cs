/*
 * Looks up the level from which each spell is available per campaign; AvailableSpells must be
 * assigned elsewhere before use.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpellSetupAbstract
{
    public DictionaryFixed<Campaign, DictionaryFixed<SpellKind, int>> AvailableSpells;

    public virtual int GetStartLevel(Campaign campaign, SpellKind spell)
    {
        DictionaryFixed<SpellKind, int> spells;
        int level;
        if (AvailableSpells.TryGetValue(campaign, out spells))
        {
            if (spells.TryGetValue(spell, out level))
                return level;
        }

        // A missing campaign or spell is logged and answered with level 0.
        Debug.LogError("No spell in SpellSetup " + spell + " for campaign " + campaign);
        return 0;
    }

    public virtual Dictionary<SpellKind, int> GetInitialBoosters()
    {
        return new Dictionary<SpellKind, int>();
    }
}
