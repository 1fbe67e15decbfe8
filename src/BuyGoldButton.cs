/*
 * Buys one gold pack with rubies when clicked, once the owning BuyGoldBigScreenNew has assigned
 * the pack and itself through SetPack.
 */
using UnityEngine;

public class BuyGoldButton : SimpleButton {
    private GoldPackConfig pack;

    private BuyGoldBigScreenNew parentPopup;

    public void SetPack(BuyGoldBigScreenNew buyGoldBigScreenNew, GoldPackConfig newPack) {
        parentPopup = buyGoldBigScreenNew;
        pack = newPack;
    }

    private void OnClick() {
        // pack stays null until SetPack, so clicks during the entry animation do nothing.
        if (pack != null) {
            BuyGoldForRubies(pack.Pack);
        }
    }

    private void BuyGoldForRubies(GoldPack goldKey) {
        // On success the popup closes either after the gold message is dismissed or right after
        // onConvert; on failure the buy screen opens instead.
        if (Integration.ConvertRubiesToGold(goldKey)) {
            if (parentPopup.onConvert == null) {
                var message = string.Format(Localization.Get("GotGold"), The.rubySetup.GetGoldExchangeRate(goldKey).Gold);
                SmallItemPopup.ShowPopup(
                    IconsHelper.Get(Icons.Gold, IconSize.Normal),
                    message,
                    parentPopup.Close);
            } else {
                parentPopup.onConvert.Invoke();
                parentPopup.Close();
            }
        } else {
            BuyScreenNew.ShowPopup();
        }
    }
}
