/*
 * Defines the ruby economy contract: abstract booster and exchange tables plus overridable
 * defaults for lives, gift timing, conversion ratios and unlock prices. GoldPackConfig derives its
 * bonus from the ratio of whichever setup The.rubySetup holds. GetMinimalPack picks a ruby pack
 * from the payment service's current values.
 */
using System.Collections.Generic;
using System.Linq;

public class GoldPackConfig
{
    public GoldPack Pack;
    public int Gold;
    public int Ruby;

    public int GetBonusGold()
    {
        // The bonus is gold beyond the plain conversion, e.g. 52500 gold for 50 rubies at ratio
        // 1000 gives 2500.
        return Gold - The.rubySetup.RubiesToGoldRatio * Ruby;
    }
}

public abstract class RubySetupAbstract
{
    #region BOOSTERS

    public abstract int GetBoosterPrice(SpellKind spellKind);
    public abstract int GetBoosterCount(SpellKind spellKind);

    #endregion

    #region GIFTS

    #endregion

    #region EXCHANGE

    public abstract List<GoldPackConfig> GoldExchangeRates { get; }

    public abstract GoldPackConfig GetGoldExchangeRate(GoldPack pack);

    public abstract List<SpellKind> GetBoosters();

    public abstract List<KeyValuePair<int, int>> StarsExchangeRates { get; }

    public abstract int GetStarsExchangeRate(int stars);

    #endregion

    #region GENERAL

    public abstract int StartingRubies();

    #endregion

    #region LIVES

    public virtual int MaxLives { get { return 5; } }

    public virtual int LifeIncomeDelay
    {
        get
        {
            int defaultRefillSeconds = 1800; //полчаса

            if (Integration.FastRefillActive())
            {
                // With fast refill active, 1800 × 0.5 gives 900 seconds per life.
                return (int)(defaultRefillSeconds * LifeRefillMultiplier);
            }

            return defaultRefillSeconds;
        }
    }

    public virtual float LifeRefillMultiplier
    {
        get { return 0.5f; }
    }

    public virtual float GiftsInterval
    {
        get
        {
            // 86400 seconds.
            return 1 * 24 * 60 * 60; //1 раз в сутки
        }
    }

    public virtual int StarToRubyRatio { get { return 5; } }
    public virtual int LifeToRubyRatio { get { return 5; } }

    #endregion

    #region MONEY

    public virtual int RubiesToGoldRatio { get { return 1000; } }

    #endregion
    //время в секундах, раз в которое приходит новая инфа о параметрах кристалов
    public virtual int WealthUpdateTimeout { get { return 5; } }

    public virtual int GetRubyRewardForMissionOnce(Campaign campaign, int level)
    {
        return 0;
    }
    public virtual int GetRubyRewardForMissionEveryWin(Campaign campaign, int level)
    {
        return 0;
    }

    public virtual int CampaignUnlockerPrice { get { return 0; } }

    //для покупки рубинов, если не хватает на расходку. бесплатно пользоваться нельзя
    public virtual int KeyPrice { get { return 8; } }

    public virtual int LevelUnlockPrice { get { return 80; } }

    /// <summary>
    /// The base returns false with PurchaseKind.None for every spell.
    /// </summary>
    public virtual bool UseFastPurchase(SpellKind spellKind, out PurchaseKind type)
    {
        type = PurchaseKind.None;
        return false;
    }

    public PurchaseKind GetMinimalPack(int price)
    {
        int minPrice = int.MaxValue;
        PurchaseKind result = PurchaseKind.None;

        //integer values in paymentInfo can be changed from server, so let's know, maybe, something has changed
        foreach (PurchaseKind pack in The.paymentService.GetAllRubiesPacks())
        {
            int prc = Payments.GetItemValue(pack);
            // Keeps the cheapest pack whose value still covers price, e.g. values 50, 100 and 200
            // with price 80 pick 100. A tie keeps the pack met first, and if no pack reaches price
            // the result stays None.
            if (prc < minPrice && prc >= price)
            {
                minPrice = prc;
                result = pack;
            }
        }

        return result;
    }
}
