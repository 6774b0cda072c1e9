/*
 * View model for paying an outstanding balance by card, built on the shared edit-card base that
 * receives the PFX service. It holds feature availability, the dialog service, the overdue balance
 * manager and an action that switches to billing info. It exposes commands to check the expiration
 * date, open billing info and submit. Private steps validate the total, process the payment,
 * handle the payment response task, return to the account and record whether the payment
 * succeeded.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LORVINOR.Forms;

public class DXOutstandingPaymentViewModel : DXBaseEditCardViewModel
{
    private readonly LORVINOR.Core.IFeatureAvailability _featureAvailability = null;
    private readonly BradeNor.IDialogService _dialogService = null;
    private readonly BradeNor.IOverdueBalanceManager _overdueBalanceManager = null;
    private readonly Action _switchToBillingInfoAction = null;

    private string _totalPaymentError;
    /// <summary>
    /// Readonly, so it can only be set during construction.
    /// </summary>
    private readonly bool _isFeatureEnabled;

    public DXOutstandingPaymentViewModel(LORVINOR.Core.IPFX pfxService) : base(pfxService)
    {
    }

    public string TotalPaymentError
    {
        set
        {
        }
    }

    public bool IsBillingInfoAvailable
    {
        get;
    }

    protected override void SetRequiredFields()
    {
    }

    protected override void PaymentInit()
    {
    }

    public ICommand CheckExpirationDateCommand
    {
        get;
    }

    public ICommand BillingInfoCommand
    {
        get;
    }

    public ICommand SubmitCommand
    {
        get;
    }

    private void ValidateTotalPayment()
    {
    }

    private async void ProcessPayment()
    {
    }

    /// <summary>
    /// Takes the whole Task of the payment call, so it receives a completed payment response
    /// wrapped in PFXServicesResponse.
    /// </summary>
    private void ProcessPaymentResult(Task<LORVINOR.Core.PFXServicesResponse<LORVINOR.Models.DTO.PFX.CdeService.PfxPaymentResponse>> paymentResult)
    {
    }

    private void ReturnToMyAccount()
    {
    }

    private void TrackPaymentResult(bool sucsess)
    {
    }
}
