/*
 * Groups one month's billing records under a month label for the payment history list, along with
 * a command for bindings.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;

namespace BradeNor.BillingInfo.ViewModels;

public class PaymentHistoryItemViewModel
{
	private readonly List<BillingHistoryModel> _billingHistoryItems;
	private readonly string _month;
	private readonly ICommand _command;

	#region Constructors

	public PaymentHistoryItemViewModel(List<BillingHistoryModel> billingHistory, ICommand command)
	{
		ArgumentNullException.ThrowIfNull(billingHistory);
		ArgumentNullException.ThrowIfNull(command);

		_billingHistoryItems = billingHistory;

		// The label comes only from the first record, formatted as a full month name in the app's
		// configured culture. The list must therefore be non-empty, because an empty list throws
		// ArgumentOutOfRangeException here.
		_month = billingHistory[0].Date.ToString("MMMM", Constants.Localization.PFLanguage);
		_command = command;
	}

	#endregion

	#region Properties

	public List<BillingHistoryModel> BillingHistoryItems => _billingHistoryItems;

	public string Month => _month;

	public ICommand Command => _command;

	#endregion
}
