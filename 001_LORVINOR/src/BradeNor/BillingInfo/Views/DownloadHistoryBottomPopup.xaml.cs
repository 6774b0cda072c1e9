/*
 * Bottom popup for a download history date range: it creates the view model for the two dates,
 * starts its page configuration load and binds it before building the markup.
 */
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views;

public partial class DownloadHistoryBottomPopup : BottomPopupBase
{
    public DownloadHistoryBottomPopup(DateOnly dateFrom, DateOnly dateTo)
    {
        var viewModel = new DownloadHistoryViewModel(dateFrom, dateTo);
        viewModel.RunAsyncLoadPageConfiguration();
        BindingContext = viewModel;

        InitializeComponent();
    }

    void OnCloseTapped(object sender, EventArgs e)
    {
        // Closing goes through OnCloseCommand with a null parameter.
        OnCloseCommand.Execute(null);
    }
}
