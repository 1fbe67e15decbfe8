using System;

public static class Payments
{
	public static string GetClientSystemUid()
	{
		throw new NotImplementedException();
	}

	public static float GetItemPriceFloat(PurchaseKind kind)
	{
		throw new NotImplementedException();
	}

	public static int GetItemValue(PurchaseKind kind)
	{
		throw new NotImplementedException();
	}

	public static void Purchase(PurchaseKind kind)
	{
		throw new NotImplementedException();
	}
}
