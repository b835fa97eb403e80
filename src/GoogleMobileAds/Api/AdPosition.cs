namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents positions on the screen for an advertisement.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen, horizontally centered.
        /// </summary>
        Top,
        /// <summary>
        /// Bottom of the screen, horizontally centered.
        /// </summary>
        Bottom,
        /// <summary>
        /// Top, left corner of the screen.
        /// </summary>
        TopLeft,
        /// <summary>
        /// Top, right corner of the screen.
        /// </summary>
        TopRight,
        /// <summary>
        /// Bottom, left corner of the screen.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Bottom, right corner of the screen.
        /// </summary>
        BottomRight
    }
}
