/*
 * Backs a popup whose title is split into left, bold and right text parts, with a message below,
 * and handles its three buttons. Each handler does nothing while the consumer model is resetting.
 * Cancel and secondary both turn off the upsell impression flag and close the popup. Primary
 * closes the popup and then opens the configured upsell link in a browser page.
 */
using BradeNor.CustomControls.Popup;
using BradeNor.Resources;

namespace BradeNor.DX.BCUpsell.ViewModels;

public partial class BCUpsellViewModel : PopupViewModelBase
{
    public string TitleLeftPart
    {
        get => _titleLeftPart;
        set => SetProperty(ref _titleLeftPart, value);
    }

    public string TitleBoldPart
    {
        get => _titleBoldPart;
        set => SetProperty(ref _titleBoldPart, value);
    }

    public string TitleRightPart
    {
        get => _titleRightPart;
        set => SetProperty(ref _titleRightPart, value);
    }

    public string Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }

    private void CancelHandler()
    {
        if (_appConsumerModel.IsResetting)
        {
            return;
        }

        // Primary leaves this flag unchanged, so only cancel and secondary clear it.
        _appConsumerModel.BCUpsellAllowImpression = false;
        _workspaceController.ClosePopUp();
    }

    private void PrimaryHandler()
    {
        if (_appConsumerModel.IsResetting)
        {
            return;
        }

        _workspaceController.ClosePopUp();

        Browser.Default.NavigateToPage(
            url: _appModel.ClientProperties.BCUpsellLinkUrl,
            title: Strings.BCBanner_BecomeABusinessCustomer,
            orientationToLock: PageOrientation.Default,
            showURLLabel: false);
    }

    private void SecondaryHandler()
    {
        if (_appConsumerModel.IsResetting)
        {
            return;
        }

        _appConsumerModel.BCUpsellAllowImpression = false;
        _workspaceController.ClosePopUp();
    }
}
