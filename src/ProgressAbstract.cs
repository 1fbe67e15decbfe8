/*
 * Holds a player's saved progress (boosters, per-campaign level progress, artifacts, challenges,
 * reward states, invited friends and a mailbox) and upgrades it after loading. OnDeserialized
 * unlocks level 1 of the first campaign, runs the version 0 to 1 migration that derives level
 * states from scores, then unlocks levels that follow completed ones. When an auth session exists
 * it starts MigrateStars, which moves version 1 to 2 inside an asynchronous server callback.
 * SaveVersion is the shared state that gates each step, and subclasses supply Serialize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public abstract class ProgressAbstract
{
    /// <summary>
    /// Matches the version MigrateStars finally writes into SaveVersion.
    /// </summary>
    public const int CurrentSaveFormat = 2;

    /// <summary>
    /// 0 means unmigrated; OnDeserialized raises it to 1 and the MigrateStars callback raises it to
    /// 2.
    /// </summary>
    public int SaveVersion;
    public int bonusStars;

    public abstract string Serialize();

    public DictionaryFixed<SpellKind, pint> Boosters = new DictionaryFixed<SpellKind, pint>();
    public DictionaryFixed<Campaign, CampaignProgress> ProgressByCampaign = new DictionaryFixed<Campaign, CampaignProgress>();
    public List<Artifact> Artifacts = new List<Artifact>();
    public List<Challenge> Challenges = new List<Challenge>();
    public DictionaryFixed<BonusKind, RewardsStatus> RewardStatus = new DictionaryFixed<BonusKind, RewardsStatus>();
    public DictionaryFixed<string, FriendInvitation> InvitedFriends = new DictionaryFixed<string, FriendInvitation>();
    public Mailbox mailbox = new Mailbox();

    protected ProgressAbstract()
    {
    }

    public virtual void Check()
    {
    }

    /// <summary>
    /// Joins local time as yyyy-MM-dd HH:mm, the device name and the total completed level count
    /// through Utils.AppendSemicolon.
    /// </summary>
    public string GetPackedNiceDescription()
    {
        StringBuilder builder = new StringBuilder();
        Utils.AppendSemicolon(builder, string.Format("{0:yyyy-MM-dd HH:mm}", DateTime.Now));
        Utils.AppendSemicolon(builder, Utils.GetDeviceName());
        Utils.AppendSemicolon(builder, ProgressLogic.GetTotalCompletedLevelsCount(this).ToString());
        return builder.ToString();
    }

    public string GetDescription()
    {
        return "Completed: " + ProgressLogic.GetTotalCompletedLevelsCount(this);
    }

    /// <summary>
    /// A missing kind yields RewardsStatus.GetEmpty() without adding an entry, so RewardStatus is
    /// left unchanged.
    /// </summary>
    public RewardsStatus GetRewardStatus(BonusKind bonusKind)
    {
        if (RewardStatus.ContainsKey(bonusKind))
        {
            return RewardStatus[bonusKind];
        }
        Debug.Log("No reward state for " + bonusKind);
        return RewardsStatus.GetEmpty();
    }

    public int GetInvitedFriendsCount()
    {
        return InvitedFriends.Count;
    }

    /// <summary>
    /// Reads invitations from The.progress, not from this instance, and treats invitedOn as
    /// DateTime ticks.
    /// </summary>
    public bool CanInvite(string uid)
    {        
        FriendInvitation invitation;
        bool didInvited = The.progress.InvitedFriends.TryGetValue(uid, out invitation);
              
        if (!didInvited)
        {
            return true;
        }
        long ticks = System.DateTime.Now.Ticks - invitation.invitedOn;
        System.TimeSpan span = new System.TimeSpan(ticks);
        // The comparison is strict: with InviteOnceInDays at 7, an invite 7.5 days old allows a
        // new one, while one exactly 7 days old does not.
        if (span.TotalDays > GlobalSetup.InviteOnceInDays)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Get-or-create: an unknown campaign gets a new CampaignProgress that is stored, so later
    /// calls return the same object.
    /// </summary>
    public CampaignProgress GetCampaignProgress(Campaign campaign)
    {
        CampaignProgress result;
        if (!ProgressByCampaign.TryGetValue(campaign, out result))
        {
            result = new CampaignProgress();
            ProgressByCampaign.Add(campaign, result);
        }
        return result;
    }

    /// <summary>
    /// Compares only completed level counts, so a tie returns false.
    /// </summary>
    public bool IsBetterThan(ProgressAbstract otherProgress)
    {
        return ProgressLogic.GetTotalCompletedLevelsCount(this) > ProgressLogic.GetTotalCompletedLevelsCount(otherProgress);
    }

    public void OnDeserialized()
    {
        // Runs on every load, so even an empty save has a playable first level.
        CampaignProgress firstCampaignProgress = GetCampaignProgress(Campaign.FirstCampaign);
        firstCampaignProgress.UnlockLevel(1);

        if (SaveVersion == 0)
        {
            Debug.Log("Migrating save from version 0 to 1");
            SaveVersion = 1;
            // Iterates a copy because the loop may add the next campaign to ProgressByCampaign,
            // and changing a Dictionary while enumerating it throws.
            foreach (KeyValuePair<Campaign, CampaignProgress> pair in new Dictionary<Campaign, CampaignProgress>(ProgressByCampaign))
            {
                // Iterates a snapshot, so entries added to levelProgress during the loop are not
                // visited in this pass.
                Dictionary<int, LevelProgress> dict = new Dictionary<int, LevelProgress>(pair.Value.levelProgress);
                foreach (KeyValuePair<int, LevelProgress> levelProgressPair in dict)
                {
                    // Any positive MaxScores counts as completion. Example: in a 10-level
                    // campaign, completing level 3 unlocks level 4 if it has no requirements, and
                    // completing level 10 unlocks level 1 of the next campaign.
                    if (levelProgressPair.Value.MaxScores > 0)
                    {
                        levelProgressPair.Value.state = LevelStatus.Completed;

                        // Finishing the last level of a campaign unlocks level 1 of the campaign
                        // that follows; Campaign.None means there is none.
                        bool levelIsLast = (The.config.GetLevelCount(pair.Key) == levelProgressPair.Key);
                        if (levelIsLast)
                        {
                            Campaign nextCampaign = The.campaignSetup.GetNextCampaign(pair.Key);
                            if (nextCampaign != Campaign.None)
                            {
                                CampaignProgress nextCampaignProgress = null;
                                if (!ProgressByCampaign.TryGetValue(nextCampaign, out nextCampaignProgress))
                                {
                                    nextCampaignProgress = new CampaignProgress();
                                    ProgressByCampaign.Add(nextCampaign, nextCampaignProgress);
                                }
                                nextCampaignProgress.UnlockLevel(1);
                            }
                        }
                        else
                        {
                            List<Requirement> requirements = ProgressLogic.GetRequirements(pair.Key, levelProgressPair.Key + 1);
                            if (requirements.IsEmpty())
                            {
                                pair.Value.UnlockLevel(levelProgressPair.Key + 1);
                            }
                        }
                    }
                    else if (pair.Value.maxUnlockedLevelIndex > levelProgressPair.Key)
                    {
                        // A level without a score but below maxUnlockedLevelIndex becomes
                        // Unlocked. With maxUnlockedLevelIndex 5, level 3 changes but level 5 does
                        // not.
                        levelProgressPair.Value.state = LevelStatus.Unlocked;
                        Debug.Log("Level " + levelProgressPair.Key + " unlocked");
                    }
                }
            }
        }

        // Runs on every load, not only during migration, so levels added to config later open
        // after already completed ones.
        UnlockNewLevels();

        // Star migration needs a server request, so without an auth session the save stays at
        // version 1 until MigrateStars is called again.
        if (Auth.currentAuth != null)
        {
            Debug.Log("Migrate stars from OnDeserialized");
            MigrateStars();
        }
    }

    /// <summary>
    /// For each campaign, opens the level after every completed level, provided that level exists
    /// and has no requirements.
    /// </summary>
    private void UnlockNewLevels()
    {
        Debug.Log("unlocking some levels");
        foreach (KeyValuePair<Campaign, CampaignProgress> pair in ProgressByCampaign)
        {
            // Indices are collected first and unlocked after the scan, so the scan never sees its
            // own unlocks.
            List<int> levelList = new List<int>();
            Dictionary<int, LevelProgress> dict = new Dictionary<int, LevelProgress>(pair.Value.levelProgress);
            foreach (KeyValuePair<int, LevelProgress> levelProgressPair in dict)
            {
                if (levelProgressPair.Value.state == LevelStatus.Completed)
                {
                    // Skips past the last level. With a count of 20, completing level 20 asks for
                    // 21, which is skipped; completing level 5 queues 6.
                    if (The.config.levelCountDict[pair.Key] < levelProgressPair.Key + 1)
                    {
                        continue;
                    }
                    List<Requirement> requirements = ProgressLogic.GetRequirements(pair.Key, levelProgressPair.Key + 1);
                    if (requirements.IsEmpty())
                    {
                        levelList.Add(levelProgressPair.Key + 1);
                    }
                }
            }
            foreach (int levelIndex in levelList)
            {
                // Already unlocked levels are left untouched.
                if (!pair.Value.IsLevelUnlocked(levelIndex))
                {
                    Debug.Log("Unlocking:" + levelIndex);
                    pair.Value.UnlockLevel(levelIndex);
                }
            }
        }
    }

    /// <summary>
    /// Acts only at version 1, and all work happens in the response callback, so SaveVersion stays
    /// 1 until the server replies.
    /// </summary>
    public void MigrateStars()
    {
        if (SaveVersion != 1)
        {
            return;
        }
        Debug.Log("Requesting stars");
        Server.SendPostRequest(GetStarsRequest.GetGetStarsRequest(), (WWWRequest req) =>
        {
            GetStarsResponse response = WWWRequestEncoder.DecodeResponse<GetStarsResponse>(req, GetStarsResponse.Deserialize);
            Debug.Log("Migrating save from version 1 to 2");
            // The version is set before the loop.
            SaveVersion = 2;
            foreach (KeyValuePair<Campaign, CampaignProgress> campaignprogressPair in ProgressByCampaign)
            {
                CampaignProgress campaignProgress = campaignprogressPair.Value;
                // Null campaign or level entries are skipped rather than failing the migration.
                if (campaignProgress == null)
                {
                    continue;
                }
                foreach (KeyValuePair<int, LevelProgress> levelProgressPair in campaignProgress.levelProgress)
                {
                    LevelProgress levelProgress = levelProgressPair.Value;
                    if (levelProgress == null)
                    {
                        continue;
                    }
                    if (levelProgress.state != LevelStatus.Completed)
                    {
                        Debug.Log("Stars not completed (" + levelProgressPair.Key + ")");
                        continue;
                    }
                    // Stars that are already initialized are kept.
                    if (levelProgress.StarsInitialized())
                    {
                        Debug.Log("Stars initialized (" + levelProgressPair.Key + ") => " + levelProgress.stars);
                        continue;
                    }
                    // A positive server count wins. A server count of 0 or a missing entry falls
                    // back to ProgressLogic.GetStars computed from MaxScores.
                    if (response.stars.ContainsKey(campaignprogressPair.Key) &&
                        response.stars[campaignprogressPair.Key].ContainsKey(levelProgressPair.Key))
                    {
                        int serverStarsCount = response.stars[campaignprogressPair.Key][levelProgressPair.Key];
                        if (serverStarsCount > 0)
                        {

                            Debug.Log("Set server stars: " + serverStarsCount);
                            levelProgress.stars = serverStarsCount;
                            continue;
                        }
                        Debug.Log("Set new stars: " + ProgressLogic.GetStars(campaignprogressPair.Key, levelProgressPair.Key, levelProgress.MaxScores));
                        levelProgress.stars = ProgressLogic.GetStars(campaignprogressPair.Key, levelProgressPair.Key, levelProgress.MaxScores);
                        continue;
                    }
                    Debug.Log("Set new stars (no server info): " + ProgressLogic.GetStars(campaignprogressPair.Key, levelProgressPair.Key, levelProgress.MaxScores));
                    levelProgress.stars = ProgressLogic.GetStars(campaignprogressPair.Key, levelProgressPair.Key, levelProgress.MaxScores);
                }
            }
        });
    }
}
