/*
 * Turns a member's agreement details into display text: a fixed home-club label, an agreement
 * number shown only when the user manager reports IsDXMember, and the monthly and annual fees as
 * US-dollar currency strings. Showing the number also derives a QR key from it and caches that key
 * through AgreementQRCodeService, so building this view model has that side effect. The terms
 * command forwards to a static Action hook that a view sets.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services.QRCode;
using PF.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public class DXAgreementInfoViewModel : DX.NotifyPropertyChanged
{
    private string _homeClub;
    private string _agreementNumber;
    private bool _isVisibleAgreementNumber;
    private bool _isPastOrFutureEmployeeIsVisible;
    private string _wasOrFutureEmployeeText;
    private string _existingMemberText;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DXAgreementInfoViewModel(IUserManager userManager, AgreementInformation agreementInfo)
    {
        HomeClub = $"SW ({Constants.Universe.SandwichAppClub})";
        if (userManager is not null)
        {
            // Without a user manager the flag stays false, so the agreement number and QR key
            // steps below are skipped.
            IsVisibleAgreementNumber = userManager.IsDXMember();
        }
        if (_isVisibleAgreementNumber)
        {
            // Number 1234 with suffix 5 gives "1234-5"; the next line reads the backing field this
            // setter has just filled.
            AgreementNumber = $"{agreementInfo.AgreementNumber}-{agreementInfo.AgreementSuffix}";
            string data = DXAgreementQRGenerator.GenerateAgreementKey(_agreementNumber);
            AgreementQRCodeService.CacheDxKey(data);
        }
        if (agreementInfo is not null)
        {
            // The en-US culture is fixed whatever the device culture is, so 29.99 shows as
            // "$29.99"; without agreement info both fee texts stay null.
            MonthlyFeeText = agreementInfo.MonthlyFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
            AnnualFeeText = agreementInfo.AnnualFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
        }
        // Because of the null-conditional call, the command does nothing until a view assigns
        // Action.
        TermsCommand = new Command(() => Action?.Invoke(null));
    }

    /// <summary>
    /// Opens the membership terms; the view that shows the agreement sets how.
    /// </summary>
    public static Action<Action> Action { get; set; }

    public ICommand TermsCommand { get; }

    public string HomeClub
    {
        get => _homeClub;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => SetProperty(ref _homeClub, value);
    }

    public string AgreementNumber
    {
        get => _agreementNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => SetProperty(ref _agreementNumber, value);
    }

    public bool IsVisibleAgreementNumber
    {
        get => _isVisibleAgreementNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => SetProperty(ref _isVisibleAgreementNumber, value);
    }

    public string MonthlyFeeText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public string AnnualFeeText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public bool IsPastOrFutureEmployeeIsVisible
    {
        get => _isPastOrFutureEmployeeIsVisible;
        set => SetProperty(ref _isPastOrFutureEmployeeIsVisible, value);
    }

    public string WasOrFutureEmployeeText
    {
        get => _wasOrFutureEmployeeText;
        set => SetProperty(ref _wasOrFutureEmployeeText, value);
    }

    public string ExistingMemberText
    {
        get => _existingMemberText;
        set => SetProperty(ref _existingMemberText, value);
    }
}
