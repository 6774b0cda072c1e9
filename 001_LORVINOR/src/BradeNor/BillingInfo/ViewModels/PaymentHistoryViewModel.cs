/*
 * Drives the payment history screen. PageAppearing loads membership and billing data on a
 * background task and reports Loading, Error, Empty or Success through SetPageState, which
 * marshals each change to the main thread. The membership start date fills the year picker newest
 * first, and the newest year becomes SelectedYear. SelectYearHandler passes the selected year to
 * BillingHistoryForYear. ViewDetailsHandler stores a copy of a month's records as page data and
 * then navigates to the details route.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Utilities;
using System.Windows.Input;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentHistoryViewModel : ViewModelBase
{
	private IPFX _pfx;
	private bool _isFirstAppearing = true;
	private string _selectedYear;
	private SmartObservableCollection<string> _yearsSource;
	private List<PaymentHistoryItemViewModel> _billingHistory;

	public string SelectedYear
	{
		get => _selectedYear;
		set
		{
			_selectedYear = value;

			OnPropertyChanged();
		}
	}

	public SmartObservableCollection<string> YearsSource { get; } = new();

	public List<PaymentHistoryItemViewModel> BillingHistory
	{
		get => _billingHistory;
		set
		{
			_billingHistory = value;

			OnPropertyChanged();
		}
	}

	// commands
	public ICommand OpenDownloadHistoryCommand { get; }

	public ICommand SelectYearCommand { get; }

	public ICommand ViewDetailsCommand { get; }

	#region Page Events

	public override void PageAppearing()
	{
		SetPageState(ContentViewState.Loading);

		Task.Run(async () =>
		{
			try
			{
				var paymentMembershipResponse = await _pfx.Services.Membership.GetMemberShipInfo();
				var billingHistoryResponse = await _pfx.Services.Billing.GetBillHistory();

				// Both calls must succeed and the membership data must be present. Any failure
				// ends in Error before the year list is touched.
				if (!paymentMembershipResponse.IsSuccess || !billingHistoryResponse.IsSuccess ||
				    paymentMembershipResponse.Data is null)
				{
					SetPageState(ContentViewState.Error);
					return;
				}

				var billingInfo = billingHistoryResponse.Data;

				var memberSinceDate = paymentMembershipResponse.Data.Info.MemberSince;
				// This runs before the Count check, so the year list is filled even when the
				// history turns out to be empty.
				MainThread.BeginInvokeOnMainThread(() => UpdateListYear(memberSinceDate));

				if (billingInfo.Count == 0)
				{
					SetPageState(ContentViewState.Empty);
					return;
				}

				SetPageState(ContentViewState.Success);
			}
			catch (Exception exception)
			{
				SetPageState(ContentViewState.Error);
			}
		});
	}

	#endregion

	#region Helpers

	private void SetPageState(ContentViewState state)
	{
		MainThread.BeginInvokeOnMainThread(() => { PageState = state; });
	}

	private void UpdateListYear(DateTime sinceDate)
	{
		var years = new List<string>();

		var sinceYear = sinceDate.Year;
		var currentYear = DateTime.Today.Year;

		// The range includes both ends, so a member since two years ago gets three entries. A
		// start year after the current year gives no entries and leaves SelectedYear unchanged.
		for (var i = sinceYear; i <= currentYear; ++i)
		{
			years.Add(i.ToString());
		}

		YearsSource.Clear();
		YearsSource.AddRange(years.OrderByDescending(year => int.Parse(year)));

		var firstItem = YearsSource.FirstOrDefault();

		if (firstItem is not null)
		{
			SelectedYear = firstItem;
		}
	}

	private void SelectYearHandler()
	{
		if (string.IsNullOrEmpty(SelectedYear) == false)
		{
			// YearsSource holds only numeric strings, so values taken from it parse. The load is
			// started but not awaited.
			_ = BillingHistoryForYear(int.Parse(SelectedYear));
		}
	}

	private async void ViewDetailsHandler(PaymentHistoryItemViewModel historyModel)
	{
		// ToList gives the details page its own copy of the month's records.
		PopulateLocalPageDataWithModel(new PaymentHistoryDetailsPageData(historyModel.BillingHistoryItems.ToList()));

		var route = FormsRouteBuilder.Create(FormsRoute.BillHistoryDetails);
		await NavigationEvent.MoveTo(route);
	}

	#endregion
}
