/*
 * Six screen anchor positions where an ad can be placed.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
	}
}
