/*
 * Lets subclasses supply the campaign table and its navigation and unlock rules, and wraps lookups
 * so that a config is never null.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class CampaignSetupAbstract
{
    public abstract DictionaryFixed<Campaign, CampaignConfig> Campaigns { get; }
    public abstract Campaign GetPrevCampaign(Campaign campaign);
    public abstract Campaign GetNextCampaign(Campaign campaign);
    public abstract bool IsUnlockedByDefault(CampaignConfig campaignConfig);

    public CampaignConfig GetCampaign(Campaign campaign)
    {
        if (Campaigns.ContainsKey(campaign) && Campaigns[campaign] != null)
        {
            return Campaigns[campaign];
        }
        else
        {
            // A missing or null entry yields a fresh config with empty Requirements; HasCampaign
            // still counts a key whose value is null.
            return new CampaignConfig {Requirements = new List<Campaign>()};
        }
    }

    public bool HasCampaign(Campaign currentCampaign)
    {
        return Campaigns.ContainsKey(currentCampaign);
    }
}
