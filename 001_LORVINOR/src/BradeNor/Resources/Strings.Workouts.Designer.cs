namespace BradeNor.Resources {
    // The workouts' strings, over Strings.resx.
    internal partial class Strings {

        internal static string WorkoutsSeeAll => ResourceManager.GetString("WorkoutsSeeAll", resourceCulture);

        internal static string TutorialsSearchPlaceholder => ResourceManager.GetString("TutorialsSearchPlaceholder", resourceCulture);

        internal static string TutorialsCountText => ResourceManager.GetString("TutorialsCountText", resourceCulture);

        internal static string TutorialsNoResults => ResourceManager.GetString("TutorialsNoResults", resourceCulture);

        internal static string WORKOUT_NOT_AVAILABLE_ALERT => ResourceManager.GetString("WORKOUT_NOT_AVAILABLE_ALERT", resourceCulture);

        internal static string UnlockVideoText => ResourceManager.GetString("UnlockVideoText", resourceCulture);

        internal static string WatchVideoText => ResourceManager.GetString("WatchVideoText", resourceCulture);

        internal static string WorkoutSurveyEmailInvalid => ResourceManager.GetString("WorkoutSurveyEmailInvalid", resourceCulture);

        internal static string ProfileBuilderCompleteProfile => ResourceManager.GetString("ProfileBuilderCompleteProfile", resourceCulture);

        internal static string WorkoutCompletionInvalid => ResourceManager.GetString("WorkoutCompletionInvalid", resourceCulture);

        internal static string WorkoutCompletedTitle => ResourceManager.GetString("WorkoutCompletedTitle", resourceCulture);

        internal static string SaveWorkoutText => ResourceManager.GetString("SaveWorkoutText", resourceCulture);

        internal static string SurveyNoText => ResourceManager.GetString("SurveyNoText", resourceCulture);

        internal static string SurveyYesText => ResourceManager.GetString("SurveyYesText", resourceCulture);

        internal static string CaloriesBurnedText => ResourceManager.GetString("CaloriesBurnedText", resourceCulture);

        internal static string WorkoutMinutesText => ResourceManager.GetString("WorkoutMinutesText", resourceCulture);

        internal static string ExitWithoutSavingText => ResourceManager.GetString("ExitWithoutSavingText", resourceCulture);

        internal static string EndWorkoutText => ResourceManager.GetString("EndWorkoutText", resourceCulture);

        internal static string SaveWorkoutTitle => ResourceManager.GetString("SaveWorkoutTitle", resourceCulture);

        internal static string CloseVideoText => ResourceManager.GetString("CloseVideoText", resourceCulture);

        internal static string WorkoutGenericError => ResourceManager.GetString("WorkoutGenericError", resourceCulture);

        internal static string StartProgramText => ResourceManager.GetString("StartProgramText", resourceCulture);

        internal static string ProgramWorkoutsCountText => ResourceManager.GetString("ProgramWorkoutsCountText", resourceCulture);

        internal static string ProgramWeeksText => ResourceManager.GetString("ProgramWeeksText", resourceCulture);

        internal static string WorkoutStreakMessage => ResourceManager.GetString("WorkoutStreakMessage", resourceCulture);

        internal static string WorkoutStreakTitle => ResourceManager.GetString("WorkoutStreakTitle", resourceCulture);

        internal static string WorkoutErrorTitle => ResourceManager.GetString("WorkoutErrorTitle", resourceCulture);

        internal static string WorkoutsFilterButton => ResourceManager.GetString("WorkoutsFilterButton", resourceCulture);

        internal static string WorkoutsFilterTitle => ResourceManager.GetString("WorkoutsFilterTitle", resourceCulture);

        internal static string ClearAllText => ResourceManager.GetString("ClearAllText", resourceCulture);

        internal static string WorkoutsFilterNoResults => ResourceManager.GetString("WorkoutsFilterNoResults", resourceCulture);

        internal static string InformationalLibraryTitle => ResourceManager.GetString("InformationalLibraryTitle", resourceCulture);

        internal static string MyWorkout => ResourceManager.GetString("MyWorkout", resourceCulture);

    }
}
