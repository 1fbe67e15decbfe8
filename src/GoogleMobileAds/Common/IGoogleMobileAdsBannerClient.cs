/*
 * Banner client that creates a view from an ad unit, a size and a position, and then loads, shows,
 * hides and destroys it.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, 
		                      AdSize adSize,
		                      AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}
}
