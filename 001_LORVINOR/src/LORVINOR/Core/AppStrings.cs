using BradeNor.Resources;

namespace LORVINOR.Core
{
    /// <summary>
    /// Texts of the app's menus, from the app's string resources.
    /// </summary>
    public static partial class AppStrings
    {
        public static string MenuLinkMembership => Strings.ResourceManager.GetString(nameof(MenuLinkMembership));

        public static string DayPassBuy => Strings.ResourceManager.GetString(nameof(DayPassBuy));

        public static string MenuShareApp => Strings.ResourceManager.GetString(nameof(MenuShareApp));

        public static string AppUpgradeErrorMessage => Strings.ResourceManager.GetString(nameof(AppUpgradeErrorMessage));

        /// <summary>
        /// The generic error a popup shows when the backend gives no message.
        /// </summary>
        public static string PopupError => Strings.General_ErrorOccurredDescription;
    }
}
