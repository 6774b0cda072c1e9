namespace LORVINOR.Forms;

public partial class DXBillingInfoView
{
    SetPaymentInformationViewModel _viewModel = new SetPaymentInformationViewModel().SetUp();

    /// <summary>
    /// The member's balance and invoices the view shows; a new one shows its state at once.
    /// </summary>
    public SetPaymentInformationViewModel ViewModel
    {
        get => _viewModel;
        set
        {
            _viewModel = value;
            SetView();
        }
    }

    static CommonTexts Localization => LocalizationService.Common;

    /// <summary>
    /// Shows the view of the state: the loader while loading, the error (its image, text and retry as
    /// the view model says) on an error, else the balance.
    /// </summary>
    void SetView()
    {
        LoadingView.IsVisible = ViewModel.State == BradeNor.ContentViewState.Loading;
        ErrorView.IsVisible = ViewModel.State is BradeNor.ContentViewState.Error or BradeNor.ContentViewState.ConnectionError or BradeNor.ContentViewState.NoConnection;
        BalanceView.IsVisible = !LoadingView.IsVisible && !ErrorView.IsVisible;
    }
}
