using BradeNor.Resources;

namespace LORVINOR.Core
{
    public static partial class AppStrings
    {
        public static string AreYouInTheBodyZero_ModalTitle => Strings.ResourceManager.GetString(nameof(AreYouInTheBodyZero_ModalTitle));

        public static string AreYouInTheBodyZero_ModalSubtitle => Strings.ResourceManager.GetString(nameof(AreYouInTheBodyZero_ModalSubtitle));

        public static string ChooseClubCVC_Title_Text => Strings.ResourceManager.GetString(nameof(ChooseClubCVC_Title_Text));

        public static string ShopAtBodyZero_ActionButton => Strings.ResourceManager.GetString(nameof(ShopAtBodyZero_ActionButton));

        public static string Action_Text_Continue => Strings.ResourceManager.GetString(nameof(Action_Text_Continue));

        public static string ChooseAClub_Club_Unavailable_Pop_Up_a_Btn3 => Strings.ResourceManager.GetString(nameof(ChooseAClub_Club_Unavailable_Pop_Up_a_Btn3));
    }

    /// <summary>
    /// Addresses the app opens outside itself.
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// The partner's shop, offered where the member's club can't be joined.
        /// </summary>
        public const string BodyZeroWesbite = "https://www.example.com/body-zero";

        /// <summary>
        /// What a club's presale link is opened with, to tell the presale it came from the app.
        /// </summary>
        public const string PresaleLinkParams = "?source=app";
    }

    public static class LanguageExtensions
    {
        /// <summary>
        /// Whether the culture name is one of India's the app speaks (English or Hindi in India).
        /// </summary>
        public static bool IsSupportedIndiaLanguage(this string cultureName) =>
            cultureName is not null && (cultureName.Equals("en-IN", StringComparison.OrdinalIgnoreCase) || cultureName.Equals("hi-IN", StringComparison.OrdinalIgnoreCase));
    }
}
