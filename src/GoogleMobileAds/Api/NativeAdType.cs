namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A custom template.
        /// </summary>
        CustomTemplate,
    }
}
