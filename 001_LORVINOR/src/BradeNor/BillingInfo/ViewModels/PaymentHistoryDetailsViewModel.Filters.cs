/*
 * Sets up the payment history details page from its page data. It keeps all the items, takes the
 * page date from the first item, builds one filter per payment type and fills the section with
 * everything.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentHistoryDetailsViewModel
{
	public PaymentHistoryDetailsViewModel(PaymentHistoryDetailsPageData pageData)
	{
		_allHistoryItems = pageData.BillingHistoryItems;
		// The list must hold at least one item; an empty list throws here.
		_date = DateOnly.FromDateTime(_allHistoryItems[0].Date);
		SelectFilterCommand = new RelayCommand<PaymentHistoryFilterItemViewModel>(SelectFilterHandler);
		_filters = new[] { BillingHistoryPaymentType.All, BillingHistoryPaymentType.Payment, BillingHistoryPaymentType.MonthlyDues, BillingHistoryPaymentType.AnnualFee, BillingHistoryPaymentType.Fee }
			.Select(filter => new PaymentHistoryFilterItemViewModel(filter, SelectFilterCommand))
			.ToList();
		SetFilterSection(_allHistoryItems);
	}
}
