using System;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using PF.Models.DTO.Analytics;
using BradeNor.EventManagement;

namespace BradeNor.BillingInfo.ViewModels
{
    /// <summary>
    /// Holds the title and text shown after a billing update succeeds, and a command that closes
    /// the page.
    /// </summary>
    public class BssSuccessPageViewModel : ViewModelBase
    {
        private Action _onUpdateBilling;
        private readonly INavigationService _navigationService;

        private string _successTitle;
        private string _successText;

        public ICommand ClosePageCommand { get; }

        public string SuccessTitle
        {
            set => _successTitle = value;
        }

        public string SuccessText
        {
            set => _successText = value;
        }
    }
}
