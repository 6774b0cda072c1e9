/*
 * Edits billing details through an injected view model that also serves as binding context. While
 * the page is shown, it listens for view model property changes. When the card or bank payment
 * selection changes, only the selected method's layout stays visible to accessibility services.
 * Subscribing in OnAppearing and unsubscribing in OnDisappearing keeps a hidden page from
 * reacting.
 */
using System.ComponentModel;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial class DXEditBillingInfoPage : ContentPageBase
{
    public DXEditBillingInfoPage(DXEditBillingInfoViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    /// <summary>
    /// Casts on every access, so it throws once the binding context holds another type.
    /// </summary>
    DXEditBillingInfoViewModel ViewModel => (DXEditBillingInfoViewModel)BindingContext;

    protected override void OnWindowInsetsChanged(Thickness inset)
    {
        Root.Padding = new Thickness(inset.Left, 0, inset.Right, 0);
        
        // Let ScrollView handle safe area so content scrolls under nav bar and bottom button handles bottom safe area
        InnerContent.Padding = new Thickness(0);
    }
    
    protected override void OnAppearing()
    {
        base.OnAppearing();
        ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
    }
    
    private void ViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.IsCardPaymentSelected) || 
            e.PropertyName == nameof(ViewModel.IsBankPaymentSelected))
            UpdatePaymentMethodAutomationIds();
    }
    
    private void UpdatePaymentMethodAutomationIds()
    {
        AutomationProperties.SetIsInAccessibleTree(CreditCardLayout, ViewModel.IsCardPaymentSelected);
        AutomationProperties.SetIsInAccessibleTree(BankLayout, ViewModel.IsBankPaymentSelected);
    }
}
