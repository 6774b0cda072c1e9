/*
 * Holds what the billing info view binds to and lets other code react when any of it changes. Each
 * property of SetPaymentInformationViewModel stores its value through SetProperty from its
 * NotifyPropertyChanged base. PropertyChangedExtensions adds handlers that watch one property by
 * name and pass on the sender, or the sender with the property's current value. UiResources looks
 * up a view text under its own property name.
 */
using System.Collections;
using System.ComponentModel;
using LORVINOR.Forms.DX;

namespace LORVINOR.Forms;

/// <summary>
/// What the billing info view shows: the state of its content, the balance with its invoices, and the
/// error with what it offers.
/// </summary>
public class SetPaymentInformationViewModel : NotifyPropertyChanged
{
    BradeNor.ContentViewState _state;
    decimal? _totalBalance;
    DateTime? _invoiceItemDisplayDueDate;
    IList _invoices;
    string _image;
    string _errorLabel;
    bool _isErrorImageVisible;
    bool _isErrorLabelVisible;
    bool _isErrorRetryVisible;

    public BradeNor.ContentViewState State { get => _state; set => SetProperty(ref _state, value); }

    public decimal? TotalBalance { get => _totalBalance; set => SetProperty(ref _totalBalance, value); }

    public DateTime? InvoiceItemDisplayDueDate { get => _invoiceItemDisplayDueDate; set => SetProperty(ref _invoiceItemDisplayDueDate, value); }

    public IList Invoices { get => _invoices; set => SetProperty(ref _invoices, value); }

    /// <summary>
    /// The error's image file.
    /// </summary>
    public string Image { get => _image; set => SetProperty(ref _image, value); }

    public string ErrorLabel { get => _errorLabel; set => SetProperty(ref _errorLabel, value); }

    public bool IsErrorImageVisible { get => _isErrorImageVisible; set => SetProperty(ref _isErrorImageVisible, value); }

    public bool IsErrorLabelVisible { get => _isErrorLabelVisible; set => SetProperty(ref _isErrorLabelVisible, value); }

    public bool IsErrorRetryVisible { get => _isErrorRetryVisible; set => SetProperty(ref _isErrorRetryVisible, value); }

    /// <summary>
    /// Starts with the balance showing.
    /// </summary>
    public SetPaymentInformationViewModel SetUp()
    {
        // Returns the same instance, so a caller can create and set up the model in one
        // expression.
        State = BradeNor.ContentViewState.Default;
        return this;
    }
}

/// <summary>
/// Runs an action when a property of a view model changes, with the property's new value.
/// </summary>
public static class PropertyChangedExtensions
{
    /// <summary>
    /// Each call adds one more handler and none is removed here; this overload passes only the
    /// object that raised the event, not the new value.
    /// </summary>
    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object> action) =>
        source.PropertyChanged += (sender, e) =>
        {
            if (e.PropertyName == propertyName)
                action(sender);
        };

    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object, decimal?> action) => When(source, propertyName, action);

    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object, DateTime?> action) => When(source, propertyName, action);

    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object, IList> action) => When(source, propertyName, action);

    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object, string> action) => When(source, propertyName, action);

    public static void WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName, Action<object, bool> action) => When(source, propertyName, action);

    /// <summary>
    /// The value is read by reflection from the sender's runtime type and cast to T after the
    /// change. For example, when TotalBalance changes, the handler reads TotalBalance from the
    /// model and casts it to decimal?.
    /// </summary>
    static void When<T>(INotifyPropertyChanged source, string propertyName, Action<object, T> action) =>
        source.PropertyChanged += (sender, e) =>
        {
            // The name must match exactly, so an event raised with a null or empty name, meaning
            // all properties, does not run the action.
            if (e.PropertyName == propertyName)
                action(sender, (T)sender.GetType().GetProperty(propertyName)!.GetValue(sender));
        };
}

/// <summary>
/// Texts of the app's views, from its string resources.
/// </summary>
public static class UiResources
{
    /// <summary>
    /// The property's own name is the resource key, so renaming the property changes which text is
    /// looked up; a key the resources lack gives null.
    /// </summary>
    public static string PaymentsListWarning => BradeNor.Resources.Strings.ResourceManager.GetString(nameof(PaymentsListWarning));
}
