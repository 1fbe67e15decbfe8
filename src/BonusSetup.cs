/*
 * Builds a fixed table of three bonuses once, in the static constructor, and returns them by kind,
 * so every call for a kind gets the same shared Bonus object.
 */
using System.Collections.Generic;

public class BonusSetup : BonusSetupAbstract
{
    static Dictionary<BonusKind, Bonus> bonuses;

    static BonusSetup()
    {
        bonuses = new Dictionary<BonusKind, Bonus>() {
            { BonusKind.VipBonusRubies, new VipBonus("vipBonusRubies", new Reward(RewardType.RUBIES, 100)) },
            { BonusKind.ChainedBonus, new ChainedBonus("chainedBonus", new List<Reward>() {
                new Reward(RewardType.RUBIES, 5),
                new Reward(RewardType.RUBIES, 10),
                new Reward(RewardType.RUBIES, 15),
                new Reward(RewardType.RUBIES, 20),
                new Reward(RewardType.RUBIES, 25),
                new Reward(RewardType.RUBIES, 30),
                new Reward(RewardType.RUBIES, 50)
            }, 7)},
            { BonusKind.RegistrationBonus, new OneTimeBonus("registrationBonus", new Reward(RewardType.RUBIES, 10))}};
    }

    public override Bonus GetBonus (BonusKind bonusKind)
    {
        // A kind that is not in the table makes the indexer throw KeyNotFoundException.
        return bonuses[bonusKind];
    }
}
