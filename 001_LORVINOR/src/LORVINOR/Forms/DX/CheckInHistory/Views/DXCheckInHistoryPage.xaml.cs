/*
 * Code-behind for the check-in history page. Its view model is created through the app's service
 * provider, and selected view-model properties are copied onto MonthSelector as they change.
 * Window inset changes set the content margin and the tab status bar colour. The inset listener is
 * removed when the page disappears.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.CheckInHistory;
using LORVINOR.Forms.DX.Styles;
using BradeNor;
using BradeNor.Loggers;

namespace LORVINOR.Forms.DX.CheckInHistory.Views
{
    public partial class DXCheckInHistoryPage
    {
        public DXCheckInHistoryPage()
        {
            InitializeComponent();
            // ActivatorUtilities fills the view model's constructor parameters from
            // MauiProgram.Services.
            BindingContext = ActivatorUtilities.CreateInstance<DXCheckInHistoryViewModel>(MauiProgram.Services);
        }

        /// <summary>
        /// Yields null when BindingContext is not a DXCheckInHistoryViewModel, which the
        /// binding-context handler checks for.
        /// </summary>
        DXCheckInHistoryViewModel viewModel => BindingContext as DXCheckInHistoryViewModel;

        protected override async void OnWindowInsetsChanged(Thickness inset)
        {
            // Returns before the base call when there is no content yet, since the margin is
            // applied to Content.
            if (Content == null)
            {
                return;
            }

            base.OnWindowInsetsChanged(inset);

            // Errors from setting the margin or the bar colour go to GlobalExceptionHandler,
            // tagged with the page name, instead of escaping this async void method.
            await GlobalExceptionHandler.TryExecuteAsync(async () =>
                {
                    Content.Margin = inset;
                    await ApiFacade.Main.Core.Style.SetTabStatusBarColor(TabColor.Primary);
                },
                nameof(DXCheckInHistoryPage));
        }

        protected override void OnDisappearing()
        {
            GlobalExceptionHandler.TryWrap(
                () =>
                {
                    // The removal task is discarded rather than awaited, so base.OnDisappearing
                    // runs without waiting for it.
                    _ = Content.RemoveSafeAreaInsetsListenerAsync(OnWindowInsetsChanged);
                    base.OnDisappearing();
                },
                nameof(DXCheckInHistoryPage));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            
            if (viewModel != null)
            {
                // A new handler is attached each time the binding context changes to a view model
                // of this type; each matching property name is copied straight to the selector.
                viewModel.PropertyChanged += (_, x) =>
                {
                    if (x.PropertyName == nameof(DXCheckInHistoryViewModel.StartDateMin))
                    {
                        MonthSelector.StartDateMin = viewModel.StartDateMin;
                    }

                    if (x.PropertyName == nameof(DXCheckInHistoryViewModel.CurrentMonth))
                    {
                        MonthSelector.Current = viewModel.CurrentMonth;
                    }

                    if (x.PropertyName == nameof(DXCheckInHistoryViewModel.ListState))
                    {
                        // Month selection is allowed only while the list shows, not after an error.
                        MonthSelector.IsEnabled = viewModel.ListState != ListViewState.ErrorView;
                    }
                };
            }
        }
    }
}
