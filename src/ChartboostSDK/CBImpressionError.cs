namespace ChartboostSDK
{
    /// <summary>
    /// Members up to NoAdFound count up from 0 to 6. ImpressionAlreadyVisible is pinned at 8, so 7
    /// is unused, and NoHostActivity and UserCancellation follow as 9 and 10.
    /// </summary>
    public enum CBImpressionError
	{
		// Generic Error
		Internal = 0,

		// No internet connection
		InternetUnavailable,

		// The connection limit for the SDK was reached
		TooManyConnections,

		// The client is in the wrong orientation for the given impression
		WrongOrientation,

		// The first session impressions have been disabled for this session
		FirstSessionInterstitialsDisabled,

		// There was an issue storing assets to disk
		NetworkFailure,

		// There is not an ad available to show
		NoAdFound,
	
        // An ad is being requested or shown already
		ImpressionAlreadyVisible = 8,

		// There is not an associated host activity. This could be caused by attempting to display an ad after the
		// application has been closed, or the Unity context has been changed.
		NoHostActivity,

        // User cancel displaying because of back button
        UserCancellation
	}
}
