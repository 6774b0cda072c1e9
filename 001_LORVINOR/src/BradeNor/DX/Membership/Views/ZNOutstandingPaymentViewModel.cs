/*
 * Backs the outstanding-payment screen. It exposes the payment methods, the selected recurring
 * payment and a loading flag, and commands to select a method, select recurring payment and add a
 * card. Each time the page appears, payment data is loaded again. The first appearance uses the
 * full load. Later appearances use the quiet reload without forcing an update.
 */
#nullable enable
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using PF.Models.DTO.PFX.CdeService;
using LORVINOR.Utilities;
using PaymentMethod = PF.Models.DTO.PFX.CdeService.PaymentMethod;
using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.Membership.Views;

/// <summary>
/// View model for the ZN outstanding payment flow in the Membership module.
/// </summary>
public partial class ZNOutstandingPaymentViewModel : ViewModelBase
{
    private const string CallbackDeeplink = "com.vellenia.bradenor://znpayment";
    
    /// <summary>
    /// Starts as an empty collection, so bindings see an empty list rather than null before the
    /// first load.
    /// </summary>
    private SmartObservableCollection<PaymentMethod> _paymentMethods = new SmartObservableCollection<PaymentMethod>();
    private RecurringPaymentViewModel? _recurringPayment;
    private bool _isLoading;
    private bool _isFirstAppearance = true;

    public SmartObservableCollection<PaymentMethod> PaymentMethods
    {
        get => _paymentMethods;
        set => SetAndRaisePropertyChanged(ref _paymentMethods, value);
    }

    public RecurringPaymentViewModel? RecurringPayment
    {
        get => _recurringPayment;
        set => SetAndRaisePropertyChanged(ref _recurringPayment, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetAndRaisePropertyChanged(ref _isLoading, value);
    }

    public ICommand SelectPaymentCommand { get; }
    public ICommand SelectRecurringCommand { get; }
    public ICommand AddCardCommand { get; }


    public override async void PageAppearing()
    {
        base.PageAppearing();
        if (_isFirstAppearance)
        {
            // The flag is cleared before the await. If the page appears again while the first load
            // is still running, that appearance takes the quiet path and does not start a second
            // full load.
            _isFirstAppearance = false;
            await LoadPaymentMethodsAsync();
        }
        else
        {
            // Runs on every appearance after the first, for example when the user returns from
            // adding a card.
            await LoadPaymentMethodsQuietlyAsync(forceUpdate: false);
        }
    }
}
