using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Views;
using LORVINOR.Core;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentHistoryViewModel
{
	public PaymentHistoryViewModel(IPFX pfx)
	{
		_pfx = pfx;
		SelectYearCommand = new RelayCommand(SelectYearHandler);
		ViewDetailsCommand = new RelayCommand<PaymentHistoryItemViewModel>(ViewDetailsHandler);
		// The range starts as the selected year, up to today.
		OpenDownloadHistoryCommand = new AsyncRelayCommand(() => Shell.Current.CurrentPage.ShowPopupAsync(new BradeNor.BillingInfo.Views.DownloadHistoryBottomPopup(
			new DateOnly(int.Parse(SelectedYear), 1, 1), DateOnly.FromDateTime(new[] { new DateTime(int.Parse(SelectedYear), 12, 31), DateTime.Today }.Min()))));
	}

	/// <summary>
	/// The year's entries, a row for each month that has any, the latest month first.
	/// </summary>
	private async Task BillingHistoryForYear(int year)
	{
		var response = await _pfx.Services.Billing.GetBillHistory();
		if (!response.IsSuccess)
		{
			SetPageState(ContentViewState.Error);
			return;
		}

		var months = response.Data.Where(item => item.Date.Year == year)
			.GroupBy(item => item.Date.Month)
			.OrderByDescending(month => month.Key)
			.Select(month => new PaymentHistoryItemViewModel(month.ToList(), ViewDetailsCommand))
			.ToList();
		MainThread.BeginInvokeOnMainThread(() => BillingHistory = months);
	}
}
