namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender options.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender type.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender type.
        /// </summary>
        Female
    }
}
