using BradeNor.CustomControls.Popup;

namespace LORVINOR.Forms.Extensions;

public static class NavigationPopupExtensions
{
    /// <summary>
    /// Shows the popup's page over the window, as a modal page.
    /// </summary>
    public static Task PushAsPopupWindow(this INavigation navigation, PopupWindow popupWindow) =>
        navigation.PushModalAsync(popupWindow.Page, false);
}
