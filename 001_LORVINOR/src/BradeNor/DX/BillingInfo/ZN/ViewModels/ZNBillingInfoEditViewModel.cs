/*
 * View model for editing a stored payment method, either a card or a bank account. The display
 * values (payment type title, card number, club number, expiration date, and the primary and
 * bank-account flags) are read-only. The editable state (the primary checkbox, save button text,
 * edit-enabled and primary-changed) sits in private fields behind set-only properties. Commands
 * for the primary checkbox, for saving or updating and for going back are exposed as ICommand
 * properties.
 */
using System.Windows.Input;
using BradeNor.DX.BillingInfo.Utils;
using LORVINOR.Core.Constants;
using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Maui.Controls;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public class ZNBillingInfoEditViewModel : ViewModelBase
{
    #region Fields
    private PaymentMethodInfoViewModel _paymentMethod;
    private bool _setAsPrimaryBillingCheckbox;
    private string _saveUpdateText;
    private bool _isEditEnabled;
    private bool _primaryChanged;
    /// <summary>
    /// This field is readonly, so it is set once when the instance is built; UpdateDataCallback
    /// hands out this same delegate for callers to invoke and await.
    /// </summary>
    private readonly Func<Task> _updateDataCallback;
    /// <summary>
    /// Both flags are readonly and fixed when the instance is built.
    /// </summary>
    private readonly bool _isMakeAPayment;
    private readonly bool _isRecurringPayment;
    #endregion

    #region Properties
    public PaymentMethodInfoViewModel PaymentMethod
    {
        set
        {
            _paymentMethod = value;
        }
    }

    public Func<Task> UpdateDataCallback => _updateDataCallback;
    /// <summary>
    /// Get-only auto-properties can be assigned only in a constructor or an initializer, and they
    /// stay fixed for the life of the instance.
    /// </summary>
    public bool IsPrimary { get; }
    public bool IsBankAccount { get; }
    public string PaymentTypeTitle { get; }
    public string CreditCardNumber { get; }
    public string ClubNumber { get; }
    public string ExpirationDate { get; }
    public bool SetAsPrimaryBillingCheckbox
    {
        set
        {
            _setAsPrimaryBillingCheckbox = value;
        }
    }

    public ICommand SetAsPrimaryCheckboxCommand { get; }
    public ICommand SaveUpdateCommand { get; }
    public ICommand BackCommand { get; }
    public bool PrimaryChanged
    {
        set
        {
            _primaryChanged = value;
        }
    }

    public string SaveUpdateText
    {
        set
        {
            _saveUpdateText = value;
        }
    }
    public bool IsEditEnabled
    {
        set
        {
            _isEditEnabled = value;
        }
    }
    #endregion

    #region CommandHandlers
    private void SetAsPrimaryCheckboxHandler()
    {

    }

    #endregion
}
