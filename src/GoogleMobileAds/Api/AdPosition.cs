namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the position at which to place an ad within the view hierarchy.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Where a banner is anchored. Used by CreateBannerView when no explicit x and y pixels are
        /// given.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
