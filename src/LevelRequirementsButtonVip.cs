/// <summary>
/// VIP needed; a tap buys the premium account through the payment service and closes the popup.
/// </summary>
public class LevelRequirementsButtonVip : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsVip();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return Localization.Get("vipPanelDescr");
	}

	protected override void Act()
	{
		Payments.Purchase(PurchaseKind.premium_account);
		onAction();
	}
}
