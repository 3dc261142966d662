namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// IGoogleMobileAdsInterstitialClient is an internal interface for a client that manages
    /// GADInterstitial objects.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// CreateInterstitialAd created an interstitial ad
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// LoadAd loads an ad using the specified request.
        /// </summary>
        /// <param name="request">The request to be used when loading the ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// IsLoaded returns if an interstitial ad is loaded or not.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// ShowInterstitial shows an ad overlay if one is loaded.
        /// </summary>
        void ShowInterstitial();
 
        /// <summary>
        /// DestroyInterstitial destroys an GADInterstitial object.
        /// </summary>
        void DestroyInterstitial();
    }
}
