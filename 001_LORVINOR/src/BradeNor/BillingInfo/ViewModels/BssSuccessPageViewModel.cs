/*
 * Holds a success page's title and text and a close command for binding; the title and text
 * setters only assign fields and raise no change notification, so a bound view does not learn of
 * later changes made through them.
 */
using System;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class BssSuccessPageViewModel : ViewModelBase
    {
        private Action _onUpdateBilling;
        private readonly INavigationService _navigationService;

        private string _successTitle;
        private string _successText;

        public ICommand ClosePageCommand { get; }

        public string SuccessTitle
        {
            get => _successTitle;
            set => _successTitle = value;
        }

        public string SuccessText
        {
            get => _successText;
            set => _successText = value;
        }
    }
}
