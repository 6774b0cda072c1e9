namespace Premium.Models.FitnessProfile
{
    /// <summary>
    /// The fitness level a member picks on the fitness level edit; the backend keeps its name.
    /// </summary>
    public enum FitnessLevelEnum
    {
        EF,
        ADV,
        INV,
        FM,
        ATH,
        DEV
    }

    /// <summary>
    /// The fitness target a member picks on the fitness target edit; the backend keeps its name.
    /// </summary>
    public enum FitnessTargetEnum
    {
        Strength,
        Power,
        HIIT,
        Cardio,
        Metcon
    }
}
