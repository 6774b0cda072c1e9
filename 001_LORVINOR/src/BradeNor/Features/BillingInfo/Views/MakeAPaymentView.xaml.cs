/*
 * Payment form view that handles tooltip selection and scrolls to its error area when the view
 * model signals it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using LORVINOR.Forms;
using BradeNor.BillingInfo.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.Features.BillingInfo.Views;

public partial class MakeAPaymentView : ExtendedScrollView
{
    #region Construction
    public MakeAPaymentView()
    {
        InitializeComponent();
    }
    #endregion

    /// <summary>
    /// If the binding context is a MakeAPaymentViewModel, the tooltip command runs first; the entry
    /// is validated afterwards either way.
    /// </summary>
    private void TooltipHandler(TooltipType tooltipType, DXEntry entry)
    {
        (BindingContext as MakeAPaymentViewModel)?.SelectTooltipCommand.Execute(tooltipType);
        // The task is not awaited, so the handler returns at once; validation runs about 100 ms
        // later and is marshalled back to the main thread because it touches UI.
        Task.Factory.StartNew(async () =>
        {
            await Task.Delay(100);
            await MainThread.InvokeOnMainThreadAsync(async () => await entry.ValidateAsync());
        });
    }

    private void ScrollToErrorView(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only changes to ScrollToErrorTrigger scroll the view; every other property change is
        // ignored.
        if (e.PropertyName == nameof(MakeAPaymentViewModel.ScrollToErrorTrigger))
        {
            this.ScrollTo(ErrorView);
        }
    }
}
