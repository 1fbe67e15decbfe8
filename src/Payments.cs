/// <summary>
/// Purchases and what they hold, read from the current partner's price table.
/// </summary>
public static class Payments
{
	public static string GetClientSystemUid()
	{
		return The.paymentService.GetClientId();
	}

	public static float GetItemPriceFloat(PurchaseKind kind)
	{
		return The.partnerSetup.currentPartnerConfig.prices[kind].price;
	}

	/// <summary>
	/// Rubies a pack gives: its count plus its bonus, e.g. 50 + 5 for purchase_55_rubies.
	/// </summary>
	public static int GetItemValue(PurchaseKind kind)
	{
		ItemPrice price = The.partnerSetup.currentPartnerConfig.prices[kind];
		return price.count + price.bonus;
	}

	public static void Purchase(PurchaseKind kind)
	{
		The.paymentService.Purchase(kind);
	}
}
