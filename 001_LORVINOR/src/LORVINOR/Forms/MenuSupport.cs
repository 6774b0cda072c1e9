/*
 * Helpers for the app's menus. Dialog extensions fill in default button text. A notification state
 * is turned into a side-menu badge count. Constant names serve analytics, clicks are tracked with
 * four named properties, and a URI string is opened through the platform launcher.
 */
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The negative button always shows because HasNegativeButton is fixed to true, so an empty
    /// negativeButtonTitle gives a Cancel button rather than no button. The close button hides
    /// unless hasCloseButton is passed as true.
    /// </summary>
    public static class DialogServiceExtensions
    {
        /// <summary>
        /// A popup with the description and two buttons; a button without a title shows the usual
        /// OK or Cancel text.
        /// </summary>
        public static Task<DialogResult> ShowCustomDialogAsync(this IDialogService dialogService, string title, string description,
            string positiveButtonTitle, string negativeButtonTitle, ImageSource image = null, bool imageAspectFill = false,
            bool hasCloseButton = false, bool isVerticalButtons = false, bool positiveIsTextBtn = false) =>
            dialogService.ShowDialogAsync(new DXPopupOptionModel
            {
                Title = title,
                Message = description,
                SvgResourcePath = image,
                PrimaryButtonText = string.IsNullOrEmpty(positiveButtonTitle) ? Strings.General_OkText : positiveButtonTitle,
                SecondButtonText = string.IsNullOrEmpty(negativeButtonTitle) ? Strings.General_CancelText : negativeButtonTitle,
                HasNegativeButton = true,
                HideCloseButton = !hasCloseButton
            });

        /// <summary>
        /// An alert with the parameters' confirm and cancel buttons; answers the one tapped.
        /// </summary>
        public static Task<DialogResult> GetResultFor(this IDialogService dialogService, DialogParameters parameters) =>
            dialogService.ShowAlert(parameters.Title, parameters.Message, parameters.ConfirmText, parameters.CancelText);
    }

    public enum NotificationStatus
    {
        /// <summary>
        /// None is the only state that shows no badge.
        /// </summary>
        None,
        InProgress,
        New
    }

    /// <summary>
    /// InProgress and New both give 1 and None gives 0, so a badge never counts above one.
    /// </summary>
    public static class NotificationStateUtil
    {
        /// <summary>
        /// The badge number a side menu item shows for the state: one for anything waiting, none otherwise.
        /// </summary>
        public static int TransformToLeftSideMenuValue(NotificationStatus status) => status == NotificationStatus.None ? 0 : 1;
    }

    public static class AnalyticsParameters
    {
        public const string Action = "action";
    }

    public static class AnalyticsEventName
    {
        public const string ExpandMenuSectionFailure = "expand_menu_section_failure";
    }

    public static class FooterViewModel
    {
        /// <summary>
        /// nameof keeps this value equal to the class name if the class is renamed.
        /// </summary>
        public const string ObjectName = nameof(FooterViewModel);
    }

    public static class CommonFunctions
    {
        /// <summary>
        /// new Uri throws on null or on a relative or malformed string before the launcher is
        /// reached.
        /// </summary>
        public static Task<bool> LaunchUriAsync(string uri) => Launcher.Default.OpenAsync(new Uri(uri));
    }
}

namespace LORVINOR.Forms
{
    /// <summary>
    /// Analytics receives the member name as text, so renaming a member changes the reported value.
    /// </summary>
    public enum AreaSectionTypes
    {
        Header,
        Body,
        Footer
    }

    public static class AnalyticsHelper
    {
        /// <summary>
        /// All four keys are always sent, even when a value is null. The area is sent by name, so
        /// Footer is sent as "Footer".
        /// </summary>
        public static void TrackClickEvent(string eventName, string clickText, string clickLabel, string clickScreen, AreaSectionTypes areaSection) =>
            BradeNor.Analytics.TrackEvent(eventName, new Dictionary<string, object>
            {
                ["click_text"] = clickText, ["click_label"] = clickLabel, ["click_screen"] = clickScreen, ["area_section"] = areaSection.ToString()
            });
    }
}
