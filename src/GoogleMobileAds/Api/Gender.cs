namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,
        /// <summary>
        /// User's gender is male.
        /// </summary>
        Male,
        /// <summary>
        /// User's gender is female.
        /// </summary>
        Female
    };
}
