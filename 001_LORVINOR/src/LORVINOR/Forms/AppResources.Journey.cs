/*
 * Exposes journey texts from the string resources under the names the forms use; each read goes
 * back to the resources.
 */
namespace LORVINOR.Forms
{
    public static partial class AppResources
    {
        public static string WeekText => BradeNor.Resources.Strings.WeekText;
        public static string MonthText => BradeNor.Resources.Strings.MonthText;
        public static string YearText => BradeNor.Resources.Strings.YearText;
        public static string Recovery => BradeNor.Resources.Strings.Recovery;
        /// <summary>
        /// Save and SaveText return the same resource.
        /// </summary>
        public static string Save => BradeNor.Resources.Strings.SaveText;
        public static string SaveText => BradeNor.Resources.Strings.SaveText;
        public static string Saving => BradeNor.Resources.Strings.SavingText;
        public static string MyJourneyTitle => BradeNor.Resources.Strings.MyJourney;
    }
}
