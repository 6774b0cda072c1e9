/*
 * Builds the billing success page's view model, whose close command leaves the page and then
 * reports back.
 */
using CommunityToolkit.Mvvm.Input;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class BssSuccessPageViewModel
    {
        public BssSuccessPageViewModel(string successTitle, string successText, Action onUpdateBilling)
        {
            _successTitle = successTitle;
            _successText = successText;
            _onUpdateBilling = onUpdateBilling;
            ClosePageCommand = new AsyncRelayCommand(async () =>
            {
                await Shell.Current.Navigation.PopAsync();
                // The update callback runs only after the pop completes, and it is skipped when
                // none was given.
                _onUpdateBilling?.Invoke();
            });
        }
    }
}
