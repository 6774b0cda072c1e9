/*
 * View model for submitting a payment. It holds the selected payment method, a total amount and an
 * observable list of grouped invoices. Setting the total or the invoice list raises
 * property-changed notifications.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Forms;
using PF.Models.DTO.PFX.CdeService;
using PaymentMethod = PF.Models.DTO.PFX.CdeService.PaymentMethod;
using BradeNor.DX.BillingInfo.Models;

namespace BradeNor.DX.BillingInfo;

public class ZNSubmitPaymentViewModel : ViewModelBase
{
	private readonly IOverdueBalanceManager _overdueBalanceManager;
	private PaymentMethod _selectedPayment;

	public PaymentMethod SelectedPayment { set => _selectedPayment = value; }
	public decimal TotalAmount { set => RaisePropertyChanged(); }
	public ObservableCollection<GroupedInvoice> Invoices { set => RaisePropertyChanged(); }

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	private void PrepareInvoices(IEnumerable<GroupedInvoice> invoices)
	{
		// invoices is enumerated twice, so it needs to yield the same group objects on both passes
		// for the collection to hold the ones reset below.
		this.Invoices = new ObservableCollection<GroupedInvoice>(invoices);

		foreach (var group in invoices)
		{
			// Every group starts collapsed, and every invoice in it starts selected.
			group.IsExpanded = false;

			foreach (var invoice in group.Invoices)
			{
				invoice.IsSelected = true;
			}
		}
	}

	public ICommand BackCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }

	public ICommand SubmitPaymentCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
}
