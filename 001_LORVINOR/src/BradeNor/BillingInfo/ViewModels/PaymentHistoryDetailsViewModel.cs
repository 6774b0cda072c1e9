/*
 * Filters one month's billing records for a details screen. The SelectedFilter setter is the
 * single entry point: it stores the choice, rebuilds BillingHistory and Month from the full record
 * list through RefreshBillingHistory, and then flags only the matching entry in Filters as
 * selected. SetFilterSection picks the Payment entry as the starting selection, and
 * SelectFilterHandler sends later choices through the same setter, so the list, the label and the
 * selection flags always change together.
 */
using System.Globalization;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentHistoryDetailsViewModel : ViewModelBase
{
	private readonly List<BillingHistoryModel> _allHistoryItems;
	private readonly DateOnly _date;
	private PaymentHistoryFilterItemViewModel _selectedFilter;
	private string _month;
	private List<BillingHistoryModel> _billingHistory;
	private readonly List<PaymentHistoryFilterItemViewModel> _filters;

	private PaymentHistoryFilterItemViewModel SelectedFilter
	{
		set
		{
			_selectedFilter = value;

			RefreshBillingHistory(value);

			foreach (var filter in Filters)
			{
				// This is a reference comparison, so a value that is not one of the Filters
				// entries leaves every entry unselected.
				filter.IsSelected = filter == value;
			}
		}
	}

	public string Month
	{
		get => _month;
		set
		{
			_month = value;

			OnPropertyChanged();
		}
	}

	public List<BillingHistoryModel> BillingHistory
	{
		get => _billingHistory;
		set
		{
			_billingHistory = value;

			OnPropertyChanged();
		}
	}

	public List<PaymentHistoryFilterItemViewModel> Filters => _filters;

	private ICommand SelectFilterCommand { get; }

	public ICommand OpenDownloadHistoryCommand { get; }

	private void SetFilterSection(List<BillingHistoryModel> allItems)
	{
		// First throws InvalidOperationException when Filters has no Payment entry.
		SelectedFilter = Filters.First(filter => filter.Filter == BillingHistoryPaymentType.Payment);
	}

	private void RefreshBillingHistory(PaymentHistoryFilterItemViewModel selectedFilter)
	{
		ArgumentNullException.ThrowIfNull(_allHistoryItems, nameof(_allHistoryItems));
		ArgumentNullException.ThrowIfNull(_date, nameof(_date));
		ArgumentNullException.ThrowIfNull(selectedFilter, nameof(selectedFilter));

		// Invariant culture gives the English full month name, e.g. a date in March gives "March".
		Month = $"{_date.ToString("MMMM", CultureInfo.InvariantCulture)}";

		var filteredHistoryItems = _allHistoryItems;

		// Payment is a grouped filter that also includes ApplePay, AndroidPay and DeltaPay
		// records. All keeps the full list as the same list object, and any other filter keeps
		// only records whose Type matches exactly.
		if (selectedFilter.Filter == BillingHistoryPaymentType.Payment)
		{
			filteredHistoryItems = _allHistoryItems
				.Where(model => model.Type == BillingHistoryPaymentType.Payment
				             || model.Type == BillingHistoryPaymentType.ApplePay
				             || model.Type == BillingHistoryPaymentType.AndroidPay
				             || model.Type == BillingHistoryPaymentType.DeltaPay)
				.ToList();
		}
		else if (selectedFilter.Filter != BillingHistoryPaymentType.All)
		{
			filteredHistoryItems = _allHistoryItems.Where(model => model.Type == selectedFilter.Filter).ToList();
		}

		BillingHistory = filteredHistoryItems;
	}

	#region Commands

	private void SelectFilterHandler(PaymentHistoryFilterItemViewModel filter)
	{
		SelectedFilter = filter;
	}

	#endregion
}
