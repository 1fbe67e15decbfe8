/// <summary>
/// Pairs a purchase kind with its price, marked serializable.
/// </summary>
[System.Serializable]
public class PurchaseItemPricePair
{
	public PurchaseKind purchaseKind;
	public ItemPrice value;
}
