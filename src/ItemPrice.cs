/*
 * A serializable shop price: the local and USD price, the item count and bonus, the item id, the
 * hidden and special flags, and a discount.
 */
using System;

/// <summary>
/// The parameterless constructor is for the engine, which fills serialized fields itself.
/// </summary>
[Serializable]
public class ItemPrice
{
	public float price;
	public int count;
	public int bonus;
	public float priceUsd;
	public int itemId;
	public bool hidden;
	public bool special;
	public int discount;

	private ItemPrice()
	{
	}

	public ItemPrice(float price, int count, int bonus, float priceUsd, int itemId, bool hidden = false, bool special = false)
	{
		this.price = price;
		this.count = count;
		this.bonus = bonus;
		this.priceUsd = priceUsd;
		this.itemId = itemId;
		this.hidden = hidden;
		this.special = special;
	}

	/// <summary>
	/// Takes an int price, which widens to float. Only this factory sets discount; the public
	/// constructor leaves it at 0.
	/// </summary>
	public static ItemPrice ConstructWithDiscount(int price, int count, int bonus, float priceUsd, int discount, int itemId, bool hidden, bool special)
	{
		return new ItemPrice(price, count, bonus, priceUsd, itemId, hidden, special) { discount = discount };
	}
}
