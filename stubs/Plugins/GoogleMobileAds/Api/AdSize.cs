// Stand-in for the Google Mobile Ads plugin: only the types the game names.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
