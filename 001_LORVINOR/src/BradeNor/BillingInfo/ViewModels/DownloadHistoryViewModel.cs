using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using PF.Models.DTO.PFX.CdeService;
using BradeNor.BillingInfo.Views;
using BradeNor.Extensions;
using BradeNor.Global;

namespace BradeNor.BillingInfo.ViewModels
{
    /// <summary>
    /// Form state for downloading payment history: a date range, plus a choice between all
    /// transactions and membership payments only.
    /// </summary>
    public class DownloadHistoryViewModel : ViewModelBase
    {
        private DateOnly _dateFrom;
        private DateOnly _dateTo;
        private bool _isAllTransactionsSelected;
        private bool _isMembershipPaymentsSelected;

        public DateOnly DateFrom
        {
            set { _dateFrom = value; }
        }

        public DateOnly DateTo
        {
            set { _dateTo = value; }
        }

        public bool IsAllTransactionsSelected
        {
            set { _isAllTransactionsSelected = value; }
        }

        public bool IsMembershipPaymentsSelected
        {
            set { _isMembershipPaymentsSelected = value; }
        }

        public ICommand DownloadReportCommand { get; }
    }
}
