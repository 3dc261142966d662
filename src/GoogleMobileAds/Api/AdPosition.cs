namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition types banner view position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner view position: Top.
        /// </summary>
        Top,

        /// <summary>
        /// Banner view position: Bottom.
        /// </summary>
        Bottom
    }
}
