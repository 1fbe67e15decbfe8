/*
 * Converts between a level's place in its campaign (campaign plus a 1-based index) and one running
 * number across all campaigns, and loads level files. The running number orders campaigns by enum
 * value and counts only those present in The.campaignSetup, taking each size from GetLevelCount.
 * GetLevelNumber adds up the sizes of earlier campaigns, GetCampaignLevelIndex subtracts them, and
 * the Construct methods carry an out-of-range index into the neighbouring campaign.
 * GetLevelByIndex stamps each loaded level with its running number.
 */
using System.Collections.Generic;
using UnityEngine;


public class CampaignConfig
{
    public Campaign Campaign;
    public List<Campaign> Requirements = new List<Campaign>();
    public Race Race;
    public LevelRequirements campaignRequirements = new LevelRequirements();
}

public class CampaignLevelIndex
{
   public Campaign campaign;
   public int levelIndex;


   private CampaignLevelIndex(Campaign newCampaign, int newLevelIndex)
   {
       campaign = newCampaign;
       levelIndex = newLevelIndex;
   }

    

   /// <summary>
   /// Subtracts each present campaign's level count until the remainder fits. With counts 10 and
   /// 20, index 15 becomes 5 after the first campaign, giving (second, 5), and index 10 gives
   /// (first, 10). An index above the total logs an error and returns null.
   /// </summary>
   public static CampaignLevelIndex GetCampaignLevelIndex(int index)//level index in all levels list
   {
       int i = index;
       System.Array campaigns   =System.Enum.GetValues(typeof(Campaign));

       foreach (Campaign campaign in campaigns)
       {
           if (The.campaignSetup.HasCampaign(campaign))
           {
               int campaignLevelCount = The.campaigns.GetLevelCount(campaign);
               if (campaignLevelCount >= i)
               {
                   return new CampaignLevelIndex(campaign, i);
               }
               else
               {
                   i -= campaignLevelCount;
               }
           }
           else
           {
               // campaigns might change in new version (Editor .config file); clients side just need to re-load .config                      
               if (The.config.HasFlag(Flag.MapLog))
                   Debug.LogError("Campaign " + campaign + " was not found in array:" + campaigns.Length);
           }
                
       }
       Debug.LogError("not possible level for index:" + index + " (maybe user got newer game with new levels?)");
       return null;
   }
   public static int GetLevelNumber(LevelConfigAbstract levelConfig)
   {
       return GetLevelNumber(levelConfig.Campaign, levelConfig.Index);
   }

   public int GetTotalIndex()
   {
       return GetLevelNumber(campaign, levelIndex);
   }

   /// <summary>
   /// Inverse of GetCampaignLevelIndex: (second, 5) after a first campaign of 10 levels gives 15.
   /// An absent campaign or an index above its count logs an error and returns 0 instead of
   /// throwing.
   /// </summary>
   public static int GetLevelNumber(Campaign campaign, int indexInCampaign)
   {
       if (!The.campaignSetup.HasCampaign(campaign))
       {
           Debug.LogError("No such campaign:" + campaign + " with index: " + indexInCampaign);
           return 0;
       }

       int campaignLevelCount = The.campaigns.GetLevelCount(campaign);

       if (indexInCampaign > campaignLevelCount)
       {
           Debug.LogError("Wrong level index " + indexInCampaign + " for campaign " + campaign + " " + campaignLevelCount);
           return 0;
       }

       int total = 0;
       foreach (Campaign item in System.Enum.GetValues(typeof(Campaign)))
       {
           CampaignConfig config;
           if (The.campaignSetup.Campaigns.TryGetValue(item, out config))
           {
               if (item < campaign)
               {
                   total += The.campaigns.GetLevelCount(item);
               }
               else if (item == campaign)
               {
                   return total + indexInCampaign;
               }
           }
       }

       Debug.LogError("Failed to fetch campaign " + campaign + " with index: " + indexInCampaign);
       return 0;
   }

    public override string ToString()
    {
        return campaign + " - #" + levelIndex;
    }

   public static CampaignLevelIndex ConvertLevelConfig(LevelConfigAbstract level)
   {
       if (level == null)
       {
           Debug.LogError("Level convertion failed - level is null!");
           return null;
       }

       return new CampaignLevelIndex(level.Campaign, level.Index);
   }

   /// <summary>
   /// From index 1 it moves to the last level of the previous campaign, or returns null when there
   /// is none.
   /// </summary>
   public static CampaignLevelIndex GetPrevLevelIndex(Campaign newCampaign, int newLevelIndex)
   {
       if (newLevelIndex == 1)
       {
           Campaign prevCampaign = The.campaignSetup.GetPrevCampaign(newCampaign);
           if (prevCampaign == Campaign.None)
           {
               return null;
           }

           return new CampaignLevelIndex(prevCampaign, The.campaigns.GetLevelCount(prevCampaign));
       }
       else
       {
           return new CampaignLevelIndex(newCampaign, newLevelIndex - 1);
       }
   }
   public static CampaignLevelIndex GetPrevLevelIndex(LevelConfigAbstract level)
   {
        return GetPrevLevelIndex(level.Campaign, level.Index);
   }

   public static CampaignLevelIndex GetNextLevelConfig(LevelConfigAbstract level)
   {
       return GetNextLevelConfig(level.Campaign, level.Index);
   }

    public static CampaignLevelIndex GetPrevLevelConfig(LevelConfigAbstract level)
    {
        return GetPrevLevelConfig(level.Campaign, level.Index);
    }

    /// <summary>
    /// An index one past the end rolls into the next campaign, and an index that drops to 0 rolls
    /// back into the previous one.
    /// </summary>
    public static CampaignLevelIndex GetNextLevelConfig(Campaign campaign, int index)
    {
        return ConstructCorrectLevelIndex(campaign, index + 1);
    }
   public static CampaignLevelIndex GetPrevLevelConfig(Campaign campaign, int index)
   {
       return ConstructCorrectLevelIndex(campaign, index - 1);
   }

   // ready to be used with mutliple choice of level designer
   public static CampaignLevelIndex ConstructCorrectLevelIndex(Campaign newCampaign, int newLevelIndex)
   {
       Campaign campaign = newCampaign;
       int levelIndex = newLevelIndex;

       // (None, 0) has nowhere to go and yields null.
       if (newCampaign == Campaign.None && newLevelIndex == 0)
       {
           return null;
       }

       // Index 0 means the level before this campaign's first, so (B, 0) with A of 10 levels
       // becomes (A, 10).
       if (levelIndex == 0 && campaign > Campaign.None)
       {
           campaign = The.campaignSetup.GetPrevCampaign(campaign);
           if (campaign > Campaign.None)
           {
               levelIndex = The.campaigns.GetLevelCount(campaign);
           }
       }

       // With A of 10 and B of 20 levels, (A, 23) becomes (B, 13). Running past the last campaign
       // returns null.
       while (levelIndex > The.campaigns.GetLevelCount(campaign))
       {
           levelIndex = (levelIndex - The.campaigns.GetLevelCount(campaign));
           campaign = The.campaignSetup.GetNextCampaign(campaign);
           if (campaign == Campaign.None)
           {
               return null;
           }
       }

       return new CampaignLevelIndex(campaign, levelIndex);
   }

    /// <summary>
    /// Same normalisation as ConstructCorrectLevelIndex, except that running past the last campaign
    /// clamps to that campaign's final level, so (last, 25) with 20 levels gives (last, 20).
    /// </summary>
    public static CampaignLevelIndex ConstructValidLevelIndex(Campaign newCampaign, int newLevelIndex)
    {
        Campaign campaign = newCampaign;
        int levelIndex = newLevelIndex;

        if (newCampaign == Campaign.None && newLevelIndex == 0)
        {
            return null;
        }

        if (levelIndex == 0 && campaign > Campaign.None)
        {
            campaign = The.campaignSetup.GetPrevCampaign(campaign);
            if (campaign > Campaign.None)
            {
                levelIndex = The.campaigns.GetLevelCount(campaign);
            }
        }

        while (levelIndex > The.campaigns.GetLevelCount(campaign))
        {
            levelIndex = (levelIndex - The.campaigns.GetLevelCount(campaign));
            // Kept because campaign becomes None when no next campaign exists.
            Campaign lastKnown = campaign;
            campaign = The.campaignSetup.GetNextCampaign(campaign);
            if (campaign == Campaign.None)
            {
                return new CampaignLevelIndex(lastKnown, The.campaigns.GetLevelCount(lastKnown));
            }
        }

        return new CampaignLevelIndex(campaign, levelIndex);
    }
}

public class Campaigns
{
    /// <summary>
    /// Keyed by resource path, so there is one entry per campaign and index, stored only by calls
    /// with cache set.
    /// </summary>
    private readonly Dictionary<string, LevelConfigAbstract> levels = new Dictionary<string, LevelConfigAbstract>();

    /// <summary>
    /// Reads Resources/Levels/&lt;campaign&gt;/&lt;index&gt;.json; with cache set, the level is kept
    /// and the same object is returned on later calls. Null when there is no such file.
    /// </summary>
    public LevelConfigAbstract GetLevelByIndex(Campaign campaign, int levelIndex, bool cache)
    {
        string path = "Levels/" + campaign + "/" + levelIndex;
        LevelConfigAbstract level;
        if (cache && levels.TryGetValue(path, out level))
        {
            return level;
        }
        TextAsset text = Resources.Load<TextAsset>(path);
        if (text == null)
        {
            return null;
        }
        // The position fields are set from the arguments after deserializing, so they never depend
        // on the file's contents.
        level = LevelConfig.Deserialize(text.text);
        level.Campaign = campaign;
        level.Index = levelIndex;
        level.IndexTotal = CampaignLevelIndex.GetLevelNumber(campaign, levelIndex);
        // Without cache the level is neither looked up nor stored, so each call returns a new
        // object and any cached one stays untouched.
        if (cache)
        {
            levels[path] = level;
        }
        return level;
    }

    public int GetLevelCount(Campaign campaign)
    {
        return The.config.GetLevelCount(campaign);
    }
}
