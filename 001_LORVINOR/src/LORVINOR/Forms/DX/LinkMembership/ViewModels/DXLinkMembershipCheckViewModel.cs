using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.Resources.Strings;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.DTO;
using LORVINOR.Forms.DX.SecurityCheck.ViewModels;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.LinkMembership.ViewModels;

/// <summary>
/// Links an existing membership from a barcode and zip code.
/// </summary>
public class DXLinkMembershipCheckViewModel : CheckViewModelBase
{
    private readonly string _barcode;
    private readonly IUserManager _userManager;
    /// <summary>
    /// Intent types this view model lists as excluded from the linking flow.
    /// </summary>
    private readonly IntentTypes[] IntentsBlackList =
    {
        IntentTypes.None, IntentTypes.AuthMemberIdlink, IntentTypes.UnAuthIduLink, IntentTypes.SelfServiceLinkingForm,
    };

    /// <summary>
    /// Barcode entry starts in mobile-app member ID mode.
    /// </summary>
    private BarcodeEntryMode _barcodeMode = BarcodeEntryMode.MobileAppMemberID;
    private DXEntryWithErrorViewModel<string> _barcodeViewModel;

    public DXEntryWithErrorViewModel<string> BarcodeViewModel { get => _barcodeViewModel; private set => SetState(ref _barcodeViewModel, value); }

    /// <summary>
    /// Only checks that both entry view models exist, not whether their values are valid.
    /// </summary>
    public override bool IsApplyEnabled => BarcodeViewModel is not null && ZipCodeViewModel is not null;

    protected override string AccessFailedTitle => AppResources.WelcomePopupBarcodeTitle;

    protected override ImageSource AccessFailedImageSource => ImageResources.Ic_Card_Alert_80;

    /// <summary>
    /// The failure message has the chat phone number merged into it.
    /// </summary>
    protected override string AccessFailedMessage => AppResources.WelcomePopupBarcodeMessage.MergeLiteral(StateInfo.ChatPhoneNumberFormatted);

    protected override string AccessFailedButtonText => AppResources.Btn_GotIt;

    protected void Init()
    {
    }

    protected override void TrackLinkingResult(MembershipLinkingResult result)
    {
        
    }

    private void ModeChangedEventArgs(string val)
    {
       
    }
}
