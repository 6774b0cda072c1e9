/*
 * Gives three more screen titles from the string resources, under names that differ from their
 * resource keys.
 */
namespace LORVINOR.Forms
{
    public static partial class AppResources
    {
        public static string JustForYouInboxTitle => BradeNor.Resources.Strings.InboxText;

        public static string ReferAFriendTitle => BradeNor.Resources.Strings.ReferAFriendTitle;

        public static string TutorialsTitle => BradeNor.Resources.Strings.TutorialsHomeLearnHowToUseEquipment;
    }
}
