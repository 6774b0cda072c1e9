namespace BradeNor.Resources {
    // The fitness profile edits' strings, over Strings.resx.
    internal partial class Strings {

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_10_21 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_10_21", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_22_33 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_22_33", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_34_44 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_34_44", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_45_50 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_45_50", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_51_56 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_51_56", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Selection_57_65 => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Selection_57_65", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessLevel_Seletion_45_plus => ResourceManager.GetString("Profile_FitnessProfile_FitnessLevel_Seletion_45_plus", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget_Seletion_Strength => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget_Seletion_Strength", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget_Seletion_Power => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget_Seletion_Power", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget_Seletion_HIIT => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget_Seletion_HIIT", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget_Seletion_Cardio => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget_Seletion_Cardio", resourceCulture);

        internal static string Profile_FitnessProfile_FitnessTarget_Seletion_Metcon => ResourceManager.GetString("Profile_FitnessProfile_FitnessTarget_Seletion_Metcon", resourceCulture);
    }
}
