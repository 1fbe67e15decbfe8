/*
 * Defines twelve campaigns as a single chain in which each campaign after the first requires only
 * the one before it, and only the first is unlocked by default. The constructor builds this table
 * for each instance. The next and previous lookups are hard-coded switches that repeat the same
 * order, so adding or reordering a campaign means editing the dictionary and both switches
 * together.
 */
using System.Collections.Generic;

public class CampaignSetup : CampaignSetupAbstract
{
    /// <summary>
    /// This public field and the Campaigns property give out the same object, so a change made
    /// through either one is seen through the other.
    /// </summary>
    public DictionaryFixed<Campaign, CampaignConfig> campaigns;

    public CampaignSetup()
    {
        // FirstCampaign sets no Requirements, so it keeps whatever CampaignConfig gives by
        // default. Every other entry names exactly one requirement.
        campaigns = new DictionaryFixed<Campaign, CampaignConfig>() {
            {Campaign.FirstCampaign, new CampaignConfig() { Campaign = Campaign.FirstCampaign}},
            {Campaign.SecondCampaign, new CampaignConfig() { Campaign = Campaign.SecondCampaign, Requirements = new List<Campaign>() { Campaign.FirstCampaign }}},
            {Campaign.ThirdCampaign, new CampaignConfig() { Campaign = Campaign.ThirdCampaign, Requirements = new List<Campaign>() { Campaign.SecondCampaign }}},
            {Campaign.FourthCampaign, new CampaignConfig() { Campaign = Campaign.FourthCampaign, Requirements = new List<Campaign>() { Campaign.ThirdCampaign }}},
            {Campaign.FifthCampaign, new CampaignConfig() { Campaign = Campaign.FifthCampaign, Requirements = new List<Campaign>() { Campaign.FourthCampaign }}},
            {Campaign.SixthCampaign, new CampaignConfig() { Campaign = Campaign.SixthCampaign, Requirements = new List<Campaign>() { Campaign.FifthCampaign }}},
            {Campaign.SeventhCampaign, new CampaignConfig() { Campaign = Campaign.SeventhCampaign, Requirements = new List<Campaign>() { Campaign.SixthCampaign }}},
            {Campaign.EighthCampaign, new CampaignConfig() { Campaign = Campaign.EighthCampaign, Requirements = new List<Campaign>() { Campaign.SeventhCampaign }}},
            {Campaign.NinthCampaign, new CampaignConfig() { Campaign = Campaign.NinthCampaign, Requirements = new List<Campaign>() { Campaign.EighthCampaign }}},
            {Campaign.TenthCampaign, new CampaignConfig() { Campaign = Campaign.TenthCampaign, Requirements = new List<Campaign>() { Campaign.NinthCampaign }}},
            {Campaign.EleventhCampaign, new CampaignConfig() { Campaign = Campaign.EleventhCampaign, Requirements = new List<Campaign>() { Campaign.TenthCampaign }}},
            {Campaign.TwelveCampaign, new CampaignConfig() { Campaign = Campaign.TwelveCampaign, Requirements = new List<Campaign>() { Campaign.EleventhCampaign }}}
        };
    }

    /// <summary>
    /// Walks forward one step along the chain set up in the constructor.
    /// </summary>
    public override Campaign GetNextCampaign(Campaign campaign)
    {
        switch (campaign)
        {
            case Campaign.FirstCampaign: return Campaign.SecondCampaign;
            case Campaign.SecondCampaign: return Campaign.ThirdCampaign;
            case Campaign.ThirdCampaign: return Campaign.FourthCampaign;
            case Campaign.FourthCampaign: return Campaign.FifthCampaign;
            case Campaign.FifthCampaign: return Campaign.SixthCampaign;
            case Campaign.SixthCampaign: return Campaign.SeventhCampaign;
            case Campaign.SeventhCampaign: return Campaign.EighthCampaign;
            case Campaign.EighthCampaign: return Campaign.NinthCampaign;
            case Campaign.NinthCampaign: return Campaign.TenthCampaign;
            case Campaign.TenthCampaign: return Campaign.EleventhCampaign;
            case Campaign.EleventhCampaign: return Campaign.TwelveCampaign;
            // TwelveCampaign, None and any value not listed all give None, so callers must treat
            // None as the end of the chain. For example, EleventhCampaign gives TwelveCampaign,
            // and TwelveCampaign gives None.
            default: return Campaign.None;
        }
    }

    /// <summary>
    /// Does the reverse of GetNextCampaign, one step back along the same order.
    /// </summary>
    public override Campaign GetPrevCampaign(Campaign campaign)
    {
        switch (campaign)
        {
            case Campaign.SecondCampaign: return Campaign.FirstCampaign;
            case Campaign.ThirdCampaign: return Campaign.SecondCampaign;
            case Campaign.FourthCampaign: return Campaign.ThirdCampaign;
            case Campaign.FifthCampaign: return Campaign.FourthCampaign;
            case Campaign.SixthCampaign: return Campaign.FifthCampaign;
            case Campaign.SeventhCampaign: return Campaign.SixthCampaign;
            case Campaign.EighthCampaign: return Campaign.SeventhCampaign;
            case Campaign.NinthCampaign: return Campaign.EighthCampaign;
            case Campaign.TenthCampaign: return Campaign.NinthCampaign;
            case Campaign.EleventhCampaign: return Campaign.TenthCampaign;
            case Campaign.TwelveCampaign: return Campaign.EleventhCampaign;
            // FirstCampaign has no campaign before it, so it gives None, as do None itself and any
            // value not listed.
            default: return Campaign.None;
        }
    }


    public override DictionaryFixed<Campaign, CampaignConfig> Campaigns
    {
        get
        {
            // Returns the constructor's dictionary object itself, not a copy.
            return campaigns;
        }
    }

    public override bool IsUnlockedByDefault(CampaignConfig campaignConfig)
    {
        // Checks only which campaign the config names and ignores its Requirements. FirstCampaign
        // gives true and every other campaign gives false.
        return campaignConfig.Campaign == Campaign.FirstCampaign;
    }
}
