/*
 * Shows a success screen: the title, text and update-billing callback are handed unchanged to a
 * new view model, which becomes the binding context.
 */
namespace BradeNor.Features.BillingInfo.Views;

using BradeNor.BillingInfo.ViewModels;
using LORVINOR.Forms;

public partial class BssSuccessPage : ContentPageBase
{
    public BssSuccessPage(string successTitle, string successText, Action onUpdateBilling)
    {
        InitializeComponent();
        BindingContext = new BssSuccessPageViewModel(successTitle, successText, onUpdateBilling);
    }
}
