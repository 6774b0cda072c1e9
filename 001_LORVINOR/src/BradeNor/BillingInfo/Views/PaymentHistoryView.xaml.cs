/*
 * Rebuilds the HistoryView stack from the bound view model whenever BillingHistory or PageState
 * changes. Attaching the handler subscribes to BindingContextChanged, a matching context then
 * subscribes to PropertyChanged, and each property change redraws the list. Each subscription is
 * removed before it is added, so repeated events keep a single handler. Rows appear only while
 * PageState is Success.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    public partial class PaymentHistoryView : Grid
    {
        public PaymentHistoryView()
        {
            InitializeComponent();

            // HistoryView is only subscribed once the handler is attached, and a handler change keeps
            // a single subscription.
            HandlerChanged += (_, _) =>
            {
                HistoryView.BindingContextChanged -= HistoryViewBindingContextChanged;
                HistoryView.BindingContextChanged += HistoryViewBindingContextChanged;
            };
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(HistoryView))]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(PaymentHistoryView));
            HistoryView = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "HistoryView");
        }

        private void HistoryViewBindingContextChanged(object sender, EventArgs e)
        {
            // A context of any other type, including null, is ignored, so no property subscription
            // is made.
            if (HistoryView.BindingContext is not PaymentHistoryViewModel storageViewModel)
            {
                return;
            }

            storageViewModel.PropertyChanged -= StorageViewModelOnPropertyChanged;
            storageViewModel.PropertyChanged += StorageViewModelOnPropertyChanged;
        }

        private void StorageViewModelOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is not (nameof(PaymentHistoryViewModel.BillingHistory) or nameof(PaymentHistoryViewModel.PageState)))
            {
                return;
            }

            // Children are cleared before the state check, so every state other than Success
            // leaves the list empty.
            HistoryView.Children.Clear();

            if (((PaymentHistoryViewModel)HistoryView.BindingContext).PageState is not ContentViewState.Success)
            {
                return;
            }

            // Each history item gets its own row view, bound to that item, in the order of
            // BillingHistory.
            foreach (PaymentHistoryItemViewModel payment in ((PaymentHistoryViewModel)HistoryView.BindingContext).BillingHistory)
            {
                HistoryView.Add(new PaymentHistoryItemView { BindingContext = payment });
            }
        }
    }
}
