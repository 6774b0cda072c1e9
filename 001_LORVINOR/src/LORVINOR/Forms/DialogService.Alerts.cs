/*
 * Shows alerts, full-screen messages and error snackbars as popups. Each one fills a
 * DXPopupOptionModel and hands it to ShowDialogAsync. The two close methods look only at the top
 * of the first window's modal stack, and close it only when it is the right kind of popup.
 */
using LORVINOR.Core;
using BradeNor;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Features.NativeUI.Customs.DXPopups;

namespace LORVINOR.Forms;

public partial class DialogService
{
    /// <summary>
    /// The second button appears only when cancelText has non-whitespace text; a null acceptText is
    /// passed on unchanged.
    /// </summary>
    public Task<DialogResult> ShowAlert(string title, string message, string acceptText = null, string cancelText = null) =>
        ShowDialogAsync(new DXPopupOptionModel
        {
            Title = title,
            Message = message,
            PrimaryButtonText = acceptText,
            SecondButtonText = cancelText,
            HasNegativeButton = !string.IsNullOrWhiteSpace(cancelText)
        });

    public Task AlertFullscreen(string title, ImageSource imageSource = null, string buttonText = null, string message = null) =>
        ShowDialogAsync(new DXPopupOptionModel
        {
            Title = title,
            Message = message,
            SvgResourcePath = imageSource,
            PrimaryButtonText = buttonText,
            HasNegativeButton = false
        });

    /// <summary>
    /// Only the snackbar's first message line and first button text reach the popup; the popup gets
    /// no title and no second button.
    /// </summary>
    public Task<DialogResult> ShowErrorSnackbar(ErrorSnackbarOptions options) =>
        ShowDialogAsync(new DXPopupOptionModel
        {
            Message = options.MessageLine1,
            PrimaryButtonText = options.Button1Text,
            HasNegativeButton = false
        });

    public async Task CloseTopBottomPopup()
    {
        // Does nothing when there is no application or window, when the modal stack is empty, or
        // when the top page's content is not a BottomPopupBase.
        if (Application.Current?.Windows.FirstOrDefault()?.Navigation.ModalStack.LastOrDefault() is ContentPage { Content: BottomPopupBase popup })
            await popup.CloseAsync();
    }

    public void CloseCurrentPresentedAlertView()
    {
        var navigation = Application.Current?.Windows.FirstOrDefault()?.Navigation;
        // The pop is started but not awaited, so the method returns before the popup has left the
        // stack.
        if (navigation?.ModalStack.LastOrDefault() is DXPopupPage)
            _ = navigation.PopModalAsync();
    }
}
