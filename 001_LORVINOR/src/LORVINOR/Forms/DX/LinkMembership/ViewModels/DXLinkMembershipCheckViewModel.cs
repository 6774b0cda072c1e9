/*
 * Collects a member's barcode and zip code so the member can be linked to a membership. Init runs
 * from the constructor and builds the barcode, zip code and birth year entry view models,
 * pre-filling the barcode when one is handed over. The overrides give the base class the trimmed
 * barcode and the title, image, message and button text of the access-failed popup. On success the
 * user details are re-read from the server, the state machine moves to the PAF state and the
 * success page is pushed.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.SecurityCheck.ViewModels;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using LORVINOR.Forms.DX.LinkMembership.Views;

namespace LORVINOR.Forms.DX.LinkMembership.ViewModels;

public class DXLinkMembershipCheckViewModel : CheckViewModelBase
{
    private readonly string _barcode;
    private readonly IUserManager _userManager;
    private readonly IntentTypes[] IntentsBlackList =
    {
        IntentTypes.None, IntentTypes.AuthMemberIdlink, IntentTypes.UnAuthIduLink, IntentTypes.SelfServiceLinkingForm,
    };

    private BarcodeEntryMode _barcodeMode = BarcodeEntryMode.MobileAppMemberID;
    private DXEntryWithErrorViewModel<string> _barcodeViewModel;

    public DXEntryWithErrorViewModel<string> BarcodeViewModel { get => _barcodeViewModel; private set => SetState(ref _barcodeViewModel, value); }

    /// <summary>
    /// The member types the barcode of their keytag (or the app hands one over) and their zip code.
    /// </summary>
    public DXLinkMembershipCheckViewModel(IUserManager userManager, IFeatureAvailability featureAvailability, IPFX pfxService, IDialogService dialogService, string barcode = null)
        : base(featureAvailability, pfxService, dialogService)
    {
        _userManager = userManager;
        _barcode = barcode;
        Init();
    }

    /// <summary>
    /// Checks only that both entry view models exist, not what they hold. Init creates both during
    /// construction, so this is true once the constructor returns.
    /// </summary>
    public override bool IsApplyEnabled => BarcodeViewModel is not null && ZipCodeViewModel is not null;

    protected override string AccessFailedTitle => AppResources.WelcomePopupBarcodeTitle;

    protected override ImageSource AccessFailedImageSource => ImageResources.Ic_Card_Alert_80;

    /// <summary>
    /// The chat phone number is merged into the resource text, so the popup shows a formatted
    /// number to call.
    /// </summary>
    protected override string AccessFailedMessage => AppResources.WelcomePopupBarcodeMessage.MergeLiteral(StateInfo.ChatPhoneNumberFormatted);

    protected override string AccessFailedButtonText => AppResources.Btn_GotIt;

    protected void Init()
    {
        // The barcode entry starts with the constructor's barcode, which is null when none is
        // handed over, leaving the field empty.
        BarcodeViewModel = new DXEntryWithErrorViewModel<string> { Value = _barcode };
        ZipCodeViewModel = new DXEntryWithErrorViewModel<string>();
        // The birth year picker is created but left out of RequiredFields below, so it is not
        // required.
        BirthYearViewModel = new DXPickerEntryWithErrorViewModel<string>();
        // Only the barcode and zip code entries are listed as required.
        RequiredFields = [BarcodeViewModel, ZipCodeViewModel];
    }

    /// <summary>
    /// Surrounding spaces are dropped, so "  12345 " becomes "12345". An unset entry gives null
    /// rather than an empty string.
    /// </summary>
    protected override string GetBarcode() => BarcodeViewModel.Value?.Trim();

    /// <summary>
    /// The member now holds a membership: their data is read again and the success page shows.
    /// </summary>
    protected override async Task OnSuccess()
    {
        // The refresh is awaited first, so the state change and page push run only after it
        // finishes. If it throws, neither of them happens.
        await _userManager.RefreshUserDetailsFromServer();
        DependencyContainer.Resolve<IStateMachine>().MoveToState(AppState.PAF);
        await Shell.Current.Navigation.PushAsync(new DXLinkMembershipSuccessPage());
    }

    protected override void TrackLinkingResult(MembershipLinkingResult result)
    {
        
    }

    private void ModeChangedEventArgs(string val)
    {
       
    }
}
