/*
 * Builds the billing-info page with a new view model and listens to its property changes. The
 * extension pushes a plain page holding one label with the given text.
 */
namespace LORVINOR.Forms;

public partial class DXViewBillingInfoPage : ContentPageBase
{
    public DXViewBillingInfoPage()
    {
        InitializeComponent();
        BindingContext = new DXViewBillingInfoViewModel();
        ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
    }

    /// <summary>
    /// Casts BindingContext, so it throws if BindingContext is set to another type.
    /// </summary>
    DXViewBillingInfoViewModel ViewModel => (DXViewBillingInfoViewModel)BindingContext;
}

public static class CustomDetailExtensions
{
    /// <summary>
    /// Opens a page over the page that shows the detail.
    /// </summary>
    public static Task CreateCustomDetail(this Page page, string detail) =>
        page.Navigation.PushAsync(new ContentPage { Content = new Label { Text = detail } });
}
