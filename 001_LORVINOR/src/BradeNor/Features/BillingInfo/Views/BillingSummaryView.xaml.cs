/*
 * Toggles the fee info tooltips for the billing summary. The two commands both call one method
 * with a different TooltipType. That method asks the bound view model whether the tooltip is
 * already shown. If it is, the view model hides it; if not, the method builds tooltip arguments
 * and sends an attach message.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.Features.BillingInfo.Views
{
	public partial class BillingSummaryView : VerticalStackLayout
	{
		public System.Windows.Input.ICommand MonthlyFeeInfoCommand { get; }

		public System.Windows.Input.ICommand AnnualFeeInfoCommand { get; }

		public BillingSummaryView()
		{
			InitializeComponent();

			this.MonthlyFeeInfoCommand = new Command(() => ShowTooltipAsync(TooltipType.MonthlyFee));
			this.AnnualFeeInfoCommand = new Command(() => ShowTooltipAsync(TooltipType.AnnualFee));
		}

		async Task ShowTooltipAsync(TooltipType tooltipType)
		{
			// BindingContext must implement IBillingSummaryViewModel, or this cast throws
			// InvalidCastException; the later casts rely on the same rule.
			var isShowingTooltip = await ((IBillingSummaryViewModel)BindingContext).IsShowingTooltip(tooltipType);

			if (isShowingTooltip)
			{
				await ((IBillingSummaryViewModel)BindingContext).HideTooltip(tooltipType);
			}
			else
			{
				// Any type other than MonthlyFee anchors to the annual fee icon, so this ternary
				// only needs to test for MonthlyFee.
				var anchorView = tooltipType == TooltipType.MonthlyFee
					? MonthlyFee.LabelIcon
					: AnnualFee.LabelIcon;		// Annual Fee / Annual Fee Due

				var args = new LORVINOR.Forms.BillingInfo.Models.AttachedTooltipPFIconArgs();
				args.AnchorView = anchorView;
				args.Text = tooltipType == TooltipType.MonthlyFee ?
					"Monthly Fee: If you're on the MONTHLY Payment Plan, this is the amount you will pay using your recurring Payment Default." :
					"Annual Fee: If you're on the ANNUAL Payment Plan, this is the amount you will pay using your recurring Payment Default.";
				args.EnablePan = false;
				// When the tooltip is removed, for example by a tap since RemovedOnTapped is set,
				// the view model is told to hide it so its showing state matches the screen. The
				// handler is synchronous, so the async call is started with Task.Run.
				args.RemoveActionHandler = (s, e) =>
				{
					Task.Run(async () =>
					{
						await ((IBillingSummaryViewModel)BindingContext).HideTooltip(tooltipType);
					});
				};
				args.RemovedOnTapped = true;
				// The binding context and FeeTooltipKey are paired into a tuple, and the attach
				// message is built from that pair.
				await ((BindingContext, LORVINOR.Core.PFConstants.FeeTooltipKey)
					.ToAttachTooltipPFIconMessage(tooltipType, args))
					.TrySend();
			}
		}
	}
}
