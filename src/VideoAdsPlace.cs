/// <summary>
/// Video ad placements: before losing, or on the world map and shop.
/// </summary>
public enum VideoAdsPlace 
{
	None,
	BeforeLose,
	WorldMapAndShop,
}
