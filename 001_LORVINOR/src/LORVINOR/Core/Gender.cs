namespace LORVINOR.Core
{
    /// <summary>
    /// The genders a member may give with their personal information.
    /// </summary>
    public enum Gender
    {
        Female,
        Male
    }
}
