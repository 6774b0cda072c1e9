/*
 * Wraps one billing alert and the payment method it belongs to as a read-only display item. The
 * title and the error flag are computed once in the constructor and never change afterwards.
 */
using System.Windows.Input;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.BillingInfo.ViewModels;

public partial class BillingAlertItemViewModel
{
    private readonly string _title;
    private readonly string _actionText;
    private readonly ICommand _onTap;
    private readonly BillingAlert _alert;
    private readonly bool _isError;
    private readonly PaymentMethodItemViewModel _paymentMethod;

    public BillingAlertItemViewModel(PaymentMethodItemViewModel paymentMethod, BillingAlert alertType)
    {
        _paymentMethod = paymentMethod;
        _alert = alertType;
        // Every alert except NoAlert and DraftPending counts as an error.
        _isError = alertType != BillingAlert.NoAlert && alertType != BillingAlert.DraftPending;
        _title = alertType.GetMessage(paymentMethod);
    }

    public string Title => _title;

    public string ActionText => _actionText;

    public ICommand OnTap => _onTap;

    public BillingAlert Alert => _alert;

    public bool IsError => _isError;

    public PaymentMethodItemViewModel PaymentMethodItem => _paymentMethod;
}
