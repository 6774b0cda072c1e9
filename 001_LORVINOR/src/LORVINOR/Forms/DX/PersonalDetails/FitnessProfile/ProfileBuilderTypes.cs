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
