namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The user's gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
