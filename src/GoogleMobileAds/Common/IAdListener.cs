namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Internal to this assembly. Each Fire method reports one ad event, and only
	/// FireAdFailedToLoad carries data, an error message string.
	/// </summary>
	internal interface IAdListener
	{
		/// <summary>
		/// This method is invoked when an ad finished loading.
		/// </summary>
		void FireAdLoaded();
		
		/// <summary>
		/// This method is invoked when an ad request failed to load.
		/// </summary>
		/// <param name='message'>
		/// An error message related to why the ad request failed.
		/// </param>
		void FireAdFailedToLoad(string message);

		/// <summary>
		/// This method is invoked when an ad opened an overlay that covers the screen.
		/// </summary>
		void FireAdOpened();

		/// <summary>
		/// This method is invoked when an ad is about to close an overlay that covers the screen.
		/// </summary>
		void FireAdClosing();
		
		/// <summary>
		/// This method is invoked when an ad closed an overlay that covers the screen.
		/// </summary>
		void FireAdClosed();

		/// <summary>
		/// This method is invoked when the user is about to return
		/// to the application after tapping on an ad.
		/// </summary>
		void FireAdLeftApplication();
	}
}
