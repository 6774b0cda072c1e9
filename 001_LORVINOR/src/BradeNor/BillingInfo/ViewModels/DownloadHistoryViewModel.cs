/*
 * Holds the date range and the transaction type choice for a history download, plus the command
 * that starts it. The setters assign fields directly and raise no change notification, so the view
 * does not hear of values changed from code.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.BillingInfo.Views;
using BradeNor.Extensions;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class DownloadHistoryViewModel : ViewModelBase
    {
        /// <summary>
        /// DateOnly has no time of day, so the range is in whole days.
        /// </summary>
        private DateOnly _dateFrom;
        private DateOnly _dateTo;
        private bool _isAllTransactionsSelected;
        private bool _isMembershipPaymentsSelected;

        public DateOnly DateFrom
        {
            get => _dateFrom;
            set { _dateFrom = value; }
        }

        public DateOnly DateTo
        {
            get => _dateTo;
            set { _dateTo = value; }
        }

        public bool IsAllTransactionsSelected
        {
            get => _isAllTransactionsSelected;
            set { _isAllTransactionsSelected = value; }
        }

        public bool IsMembershipPaymentsSelected
        {
            get => _isMembershipPaymentsSelected;
            set { _isMembershipPaymentsSelected = value; }
        }

        public ICommand DownloadReportCommand { get; }
    }
}
