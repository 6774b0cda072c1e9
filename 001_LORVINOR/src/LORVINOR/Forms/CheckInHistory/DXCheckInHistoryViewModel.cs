/*
 * Collects a check-in history into one observable list, month by month. HandleResult takes each
 * month's service response and drops it if it answers a month other than the one requested. For a
 * mixed month it adds base-salary and bonus rows, then appends the response's rows to
 * CheckInsHistory. The same handler sets the loading flags, HasDataToShare and ListState, so the
 * view's list or empty state follows from each response. CancelLoading drops the pending load's
 * token, and ShareHandler passes the whole collection to the share helper while IsReportSharing is
 * set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FFImageLoading.Helpers;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor;
using System.Threading;
using System.Windows.Input;


namespace LORVINOR.Forms.CheckInHistory
{
    public partial class DXCheckInHistoryViewModel : ViewModelBase
    {
        private IShareCheckinHelper _shareCheckinHelper;
        private IUserManager _userManager;
        private IPFX _pfx;
        private ListViewState _listState;
        private bool _isReportSharing;
        /// <summary>
        /// Token source of the load in progress; CancelLoading cancels, disposes and clears it, so
        /// a second call does nothing.
        /// </summary>
        private CancellationTokenSource _loadItemCancellationToken;

        public DateTime CurrentMonth
        {
            get => currentMonth;
            set
            {
                if (currentMonth != value)
                {
                    currentMonth = value;
                }
            }
        }

        public ListViewState ListState
        {
            get => _listState;
            set
            {
                if (_listState != value)
                {
                    _listState = value;
                    OnPropertyChanged(nameof(ListState));
                }
            }
        }

        public ICommand ShareCommand { get; }

        public SmartObservableCollection<CheckInModel> CheckInsHistory { get; }

        public bool HasDataToShare { get; private set; }

        public bool IsDataLoading { get; private set; }

        public bool IsReportSharing
        {
            set
            {
                if (_isReportSharing != value)
                {
                    _isReportSharing = value;
                    OnPropertyChanged(nameof(IsReportSharing));
                }
            }
        }

        public void CancelLoading()
        {
            _loadItemCancellationToken?.Cancel();
            _loadItemCancellationToken?.Dispose();
            _loadItemCancellationToken = null;
        }

        void HandleResult(PFXServicesResponse<CheckInsHistory> checkInHistoryResponse, int responseMonth)
        {
            LogEventsTracker.Instance.LogFetchCheckInHistoryResponse(true,
                                                                     "LoadItems:" + checkInHistoryResponse?.Response?.CheckIns?.Count);

            // A response for a month other than the one requested is stale and is dropped without
            // touching the list or the loading flags.
            if (responseMonth != checkInHistoryResponse.Response.Month)
            {
                return;
            }

            if (checkInHistoryResponse.Response.IsMonthDiverse)
            {
                // Salary rows are added only once; if any already exist the rows of this response
                // are skipped and loading ends.
                if (CheckInsHistory.Any(_ => _.IsSalaryChange))
                {
                    IsLoading = false;
                    IsDataLoading = false;
                    ListState = ListViewState.ListView;
                    return;
                }

                // The year comes from the first check-in; with no check-ins it is the response's year.
                checkInHistoryResponse.Response.CheckIns.Add(new CheckInModel() { Date = new DateTime(checkInHistoryResponse.Response.CheckIns?.FirstOrDefault()?.Date.Value.Year ?? checkInHistoryResponse.Response.Year, responseMonth, 01), LogEvent = "BASE SALARY" });
                // Divides the bonus by ten and keeps two decimals: a MonthBonus of 125 gives
                // "12.50", with the separator of the current culture.
                var monthBonus = (checkInHistoryResponse.Response.MonthBonus / 10.0M).ToString("0.00");

                // The bonus row's year comes from the first row, which by now is the first
                // check-in or, with none, the base-salary row just added.
                checkInHistoryResponse.Response.CheckIns.Add(new CheckInModel()
                {
                    Amount = monthBonus, Date = new DateTime(checkInHistoryResponse.Response.CheckIns?.FirstOrDefault()?.Date.Value.Year ?? 0, responseMonth, 01), LogEvent = "BONUS"
                });

                // Only the last row added, the bonus, carries the salary-change flag when the rows
                // are reversed.
                checkInHistoryResponse.Response.CheckIns.LastOrDefault().IsSalaryChange = true;
                checkInHistoryResponse.Response.CheckIns.Reverse();
            }

            var firstCheckIn = checkInHistoryResponse.Response.CheckIns?.FirstOrDefault();
            var previousMonthLastCheckIn = CheckInsHistory?.LastOrDefault();
            // Where this month opens with an ordinary row, the previous month's last row loses its
            // salary-change flag, so that flag is not kept on a row followed by ordinary rows.
            if (firstCheckIn != null && !firstCheckIn.IsSalaryChange && previousMonthLastCheckIn != null && previousMonthLastCheckIn.IsSalaryChange)
            {
                previousMonthLastCheckIn.IsSalaryChange = false;
            }

            CheckInsHistory.AddRange(checkInHistoryResponse.Response.CheckIns);
            
            var lastMonthCheckIn = checkInHistoryResponse.Response.CheckIns.LastOrDefault();
            // A mixed month whose last row carries the flag starts another load; any other outcome
            // ends loading here.
            if (checkInHistoryResponse.Response.IsMonthDiverse &&
                lastMonthCheckIn != null &&
                lastMonthCheckIn.IsSalaryChange)
            {
                LoadItemsAsync();
            }
            else
            {
                IsLoading = false;
                IsDataLoading = false;
            }

            HasDataToShare = checkInHistoryResponse?.Response != null;

            // The empty view appears only for the current month, with nothing loaded and no share
            // in progress; a mixed month that reaches this point has added two rows, so it never
            // counts as empty.
            if (!_isReportSharing && checkInHistoryResponse?.Response?.CheckIns?.Count == 0 && CheckInsHistory?.Count == 0 && responseMonth == DateTime.Now.Month)
            {
                ListState = ListViewState.EmptyView;
            }
            else
            {
                ListState = ListViewState.ListView;
            }
        }

        private async void ShareHandler()
        {
            IsReportSharing = true;

            // The share helper is resolved on first use and reused afterwards.
            _shareCheckinHelper ??= DependencyContainer.Resolve<IShareCheckinHelper>();
            await _shareCheckinHelper.ShareAsync(CheckInsHistory);

            IsReportSharing = false;
        }
    }
}
