/*
 * Holds two static reward tables keyed by campaign. Each has an entry only for FirstCampaign, so
 * looking up any other campaign with the indexer throws.
 */
using System.Collections.Generic;

public static class GoldSetup
{
    public static Dictionary<Campaign, lfloat> RubyRewardForMissionOnce = new Dictionary<Campaign, lfloat>()
    {
        { Campaign.FirstCampaign, new qfloat(1,2,0)}
    };

    public static Dictionary<Campaign, lfloat> RubyRewardForMissionEveryWin = new Dictionary<Campaign, lfloat>()
    {
        { Campaign.FirstCampaign, new qfloat(1,1,0)}
    };
}
