/*
 * Purchase hook that supplies a public key, validates SKUs and receives results.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseHandler
	{
		string AndroidPublicKey { get; }

		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		bool IsValidPurchase (string sku);
	}
}
