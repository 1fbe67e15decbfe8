/*
 * Interstitial client that creates an ad per unit id, then loads, reports loaded state, shows,
 * destroys and takes purchase listener parameters.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);

		void LoadAd(AdRequest request);

		bool IsLoaded();

		void ShowInterstitial();

		void DestroyInterstitial();

		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}
}
