/*
 * Names the profile builder's page, button and popup texts, each reading a string resource on
 * every access. Several resource names differ from the property: for example, the toolbar item
 * reads Skip and the builder page title reads Personalize.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    public static partial class Texts
    {
        public static string ProfileBuilderPageTitle => Strings.Personalize;

        public static string ManualFitnessProfilePageTitle => Strings.FitnessProfileText;

        public static string ProfileBuilderCompleteProfile => Strings.ProfileBuilderCompleteProfile;

        public static string FitnessProfileBuilderToolbarItemText => Strings.Skip;

        public static string ProfileBuilderPersonalizeExperienceGetStarted => Strings.GetStarted;

        public static string ProfileBuilderPersonalizeExperienceRemindMeLater => Strings.RemindMeLater;

        public static string ProfileBuilderPersonalizePopup => Strings.PersonalizeExperienceDescription;

        public static string ProfileBuilderPopup => Strings.ProfileBuilderPopup_Title;
    }
}
