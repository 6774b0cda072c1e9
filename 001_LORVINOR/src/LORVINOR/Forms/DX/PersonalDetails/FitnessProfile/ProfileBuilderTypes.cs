namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile
{
    /// <summary>
    /// The steps of the profile builder.
    /// </summary>
    public enum ProfileBuilderStep
    {
        SelectGoal,
        Weight,
        Height,
        AddBackground
    }

    /// <summary>
    /// How the fitness profile's pages show: as the profile builder's steps.
    /// </summary>
    public enum FitnessProfilePresentationMode
    {
        ProfileBuilder
    }

    /// <summary>
    /// What the app shows it is busy with.
    /// </summary>
    public enum IsBusyStates
    {
        None,
        SkippingProfileBuilder
    }

    /// <summary>
    /// Keeps the state the app shows it is busy with.
    /// </summary>
    public interface IBusyService
    {
        void SetState(IsBusyStates state);
    }
}
