namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the zero default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
