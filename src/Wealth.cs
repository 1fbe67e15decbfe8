using System;

public static class Wealth
{
	public static bool BuyArtifactForRubies(int price, ArtifactKind artifact)
	{
		throw new NotImplementedException();
	}

	public static int Get(WealthType type)
	{
		throw new NotImplementedException();
	}
}
