using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's localized texts.
    /// </summary>
    public static partial class LocalizationService
    {
        public static DXLocalizationService DXLocalizationService { get; } = new();

        /// <summary>
        /// The texts the screens share, by their resource name.
        /// </summary>
        public static CommonTexts Common { get; } = new();

        public static string Filtering_Sort_Selected => Strings.Filtering_Sort_Selected;

        public static string Filtering_SortCaption_Points => Strings.Filtering_SortCaption_Points;

        public static string Filtering_SortCaption_Starts => Strings.Filtering_SortCaption_Starts;

        public static string Filtering_SortCaption_New => Strings.Filtering_SortCaption_New;
    }

    public class CommonTexts
    {
        public string this[string name] => Strings.ResourceManager.GetString(name);
    }

    /// <summary>
    /// The texts of the DX screens, by their localization id, from the app's string resources.
    /// </summary>
    public class DXLocalizationService
    {
        public string GetLocalizedString(LocalizationID id) => Strings.ResourceManager.GetString(id.ToString());
    }

    public enum LocalizationID
    {
        OK,
        DX_AccountDeletion_Modal_AreYouSureYouWantToDeleteAccount,
        DX_AccountDeletion_Modal_RedHighlightDecision,
        DX_AccountDeletion_BottomActionBar_ButtonLeftText_Delete,
        DX_AccountDeletion_BottomActionBar_ButtonRightText_Cancel,
        DX_AccountDeletion_Modal_HeaderFailedToDeleteAccount,
        DX_AccountDeletion_Modal_HeaderSuccessful,
        DX_AccountDeletion_Modal_Message_CheckEmailToConfirm_Remainder,
        DX_AccountDeletion_Modal_ButtonLeftText_TryAgain
    }
}
