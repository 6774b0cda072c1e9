#nullable enable
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Utilities;
using BradeNor.DX.BillingInfo.ZN.ViewModels;
using PaymentMethod = PF.Models.DTO.PFX.CdeService.PaymentMethod;
using PaymentType = PF.Models.DTO.PFX.CdeService.PaymentType;

namespace BradeNor.DX.Membership.Views;

public partial class ZNOutstandingPaymentViewModel
{
    /// <summary>
    /// Loads the member's payment methods with the loader showing.
    /// </summary>
    private async Task LoadPaymentMethodsAsync()
    {
        IsLoading = true;
        await LoadPaymentMethodsQuietlyAsync(forceUpdate: true);
        IsLoading = false;
    }

    /// <summary>
    /// Loads the cards and bank accounts the member has on file, and the recurring payment's entry;
    /// the list on screen stays as it was when the backend does not answer. The backend is asked
    /// afresh each time, forced or not.
    /// </summary>
    private async Task LoadPaymentMethodsQuietlyAsync(bool forceUpdate)
    {
        var response = await MauiProgram.Services.GetRequiredService<IPFX>().GetPaymentMethodsAsync();
        if (!response.IsSuccess || response.PFXResponseContent is not { } methods)
            return;

        PaymentMethods = new SmartObservableCollection<PaymentMethod>(
            new[] { methods.Recurring, methods.Backup, methods.Prepaid }
                .Where(method => method is not null)
                .Select(method => new PaymentMethod { PaymentType = method!.PaymentMethodType == PaymentMethodType.Bank ? PaymentType.BANK_ACCOUNT : PaymentType.CREDIT_CARD }));
        RecurringPayment = methods.Recurring is null ? null : new RecurringPaymentViewModel(SelectRecurringCommand);
    }
}
