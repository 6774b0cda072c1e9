namespace LORVINOR.Core
{
    /// <summary>
    /// How the fitness profile's pages show: as the profile builder's steps or on their own (Default).
    /// </summary>
    public enum FitnessProfilePresentationMode
    {
        ProfileBuilder,
        Default
    }
}
