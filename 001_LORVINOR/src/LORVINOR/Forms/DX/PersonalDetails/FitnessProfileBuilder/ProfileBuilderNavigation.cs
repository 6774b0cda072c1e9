namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder
{
    /// <summary>
    /// The pages the profile builder goes to by route.
    /// </summary>
    public enum NavigationPage
    {
        LibraryPage,
        FitnessProfileBuilderPage,
        SelectGoalPage
    }

    public static class NavigationPageExtensions
    {
        /// <summary>
        /// The page's route; the library is the workouts tab of the home, the shell's root.
        /// </summary>
        public static string GetPageIdentifier(this NavigationPage page) =>
            page == NavigationPage.LibraryPage ? nameof(BradeNor.Home.Views.HomePage) : page.ToString();
    }

    /// <summary>
    /// The names of the parameters the profile builder's pages are given.
    /// </summary>
    public static class NavigationParameter
    {
        public const string FitnessProfileBuilderState = nameof(FitnessProfileBuilderState);
    }

    /// <summary>
    /// Where the profile builder was started from.
    /// </summary>
    public enum SelectGoalFrom
    {
        BottomPopup
    }

    /// <summary>
    /// The profile builder's answers as its pages fill them in.
    /// </summary>
    public class SelectGoalPageState(SelectGoalFrom from)
    {
        public SelectGoalFrom From { get; } = from;

        public string Goal { get; set; }
    }
}
