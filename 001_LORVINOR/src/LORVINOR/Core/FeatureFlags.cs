namespace LORVINOR.Core
{
    /// <summary>
    /// The app's feature flags that pages read as plain values, at the values the app ships with.
    /// </summary>
    public static class FeatureFlags
    {
        /// <summary>
        /// Exercise frequency in the fitness profile: the equipment and lifestyle steps and the cardio target label.
        /// </summary>
        public static bool ExerciseFrequencyFlagEnabled => false;

        /// <summary>
        /// Exercise frequency entry: the finer fitness level rows.
        /// </summary>
        public static bool IsExerciseFrequencyEntryFlagEnabled => false;

        /// <summary>
        /// Metcon routines: the metcon fitness target row.
        /// </summary>
        public static bool IsMetconRoutineFeatureEnabled => false;
    }
}
