/*
 * Grid wrapper around a View element from its markup; Title and SelectedMonth are passed through
 * write-only, and a tap on the grid focuses that element.
 */
namespace BradeNor.BillingInfo.Views;

public partial class DownloadHistoryRangePicker : Grid
{
    public string Title
    {
        set => View.Title = value;
    }

    public string SelectedMonth
    {
        set => View.SelectedMonth = value;
    }

    public DownloadHistoryRangePicker()
    {
        InitializeComponent();
    }

    void OnPickerTapped(object sender, TappedEventArgs e)
    {
        View.Focus();
    }
}
