namespace BradeNor.BillingInfo.Views;

/// <summary>
/// The card's fields, each with the error its check found.
/// </summary>
public partial class CreditCardEditView : VerticalStackLayout
{
    public CreditCardEditView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Scrolls the page to the first field whose check failed.
    /// </summary>
    public void ScrollToError() => this.ScrollToFirstError();

    /// <summary>
    /// The security code as entered; setting it replaces what the member typed.
    /// </summary>
    public string SecurityCode { set => SecurityCodeEntry.Text = value; }

    public string SecurityCodeError { set => SecurityCodeErrorLabel.Text = value; }
}
