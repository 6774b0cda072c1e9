/*
 * View model for a balance section. Each time its page appears, it loads overdue payments through
 * the overdue balance manager on the main thread. It then either collapses the section or
 * publishes the overall total. State and TotalBalance raise property-changed notifications for the
 * bound view.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public class BalanceTabViewModel : ViewModelBase
{
	private IOverdueBalanceManager _overdueBalanceManager;
	private IUserManager _userManager;
	private IAppConfiguration _appConfiguration;
	private ContentViewState _state;

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public override void PageAppearing()
	{
		// The returned task is not awaited, so PageAppearing returns before the load finishes.
		MainThread.InvokeOnMainThreadAsync(async () =>
		{
			var response = await _overdueBalanceManager.GetCachedOverduePaymentsAsync();

			// The total is read from the manager's cached object after the awaited call completes,
			// not from response.
			var balance = _overdueBalanceManager.CachedOverduePayments.OverallTotal;

			// A missing or non-positive total, such as 0 or -5, collapses the section and returns
			// before TotalBalance is set.
			if (!balance.HasValue || balance.Value <= 0)
			{
				State = ContentViewState.Collapsed;
				return;
			}

			TotalBalance = balance.Value;
		});
	}

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public override void PageDisappearing()
	{
	}

	public ICommand MakePaymentCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }

	public ContentViewState State { set { _state = value; RaisePropertyChanged(); } }

	public decimal TotalBalance { set => RaisePropertyChanged(); }

	public string BalanceText { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
}
