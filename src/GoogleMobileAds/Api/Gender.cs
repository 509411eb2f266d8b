namespace GoogleMobileAds.Api
{
    /// <summary> Gender of the app user. </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so it is the default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
