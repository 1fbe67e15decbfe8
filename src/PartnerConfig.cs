/// <summary>
/// Switches and settings for a partner, read as The.partnerSetup.currentPartnerConfig. Payments
/// reads each purchase's price from prices, and the rubies a pack gives as that entry's count plus
/// its bonus.
/// </summary>
public class PartnerConfig
{
	public bool authDisabled;
	public bool chatDisabled;
	public bool multiplayerDisabled;
	public bool fullMultiplayer;
	public bool localWealth;
	public bool profilesEnabled;
	public bool keyOptionsEnabled;
	public bool realMoneyPurchaseDisabled;
	public bool isFriendsSupported;
	public bool enabledLeaderboards;

	public bool canShare;
	public bool autoShare;
	public bool canLoginWithFb;
	public bool canLoginWithOk;
	public bool canLoginWithGoogle;
	public bool canLoginWithKakao;

	public string partnerShareIcon;
	public string partnerCurrencyIcon;
	public int pingDelay;

	public DictionaryFixed<PurchaseKind, ItemPrice> prices = new DictionaryFixed<PurchaseKind, ItemPrice>();
}
