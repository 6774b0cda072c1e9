using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.CheckInHistory
{
    /// <summary>
    /// The member's check-ins, one month at a time: the month selector picks the month, from the
    /// current one back to five months before it.
    /// </summary>
    public partial class DXCheckInHistoryViewModel
    {
        private DateTime currentMonth;
        private bool _isLoading;

        public DXCheckInHistoryViewModel(IUserManager userManager, IPFX pfx)
        {
            _userManager = userManager;
            _pfx = pfx;
            ShareCommand = new Command(ShareHandler);
            CheckInsHistory = new SmartObservableCollection<CheckInModel>();
            MonthSelector = new MonthSelectorViewModel(DateTime.Today);
            currentMonth = MonthSelector.Current;
            MonthSelector.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(MonthSelectorViewModel.Current))
                    SelectMonth(MonthSelector.Current);
            };
        }

        public MonthSelectorViewModel MonthSelector { get; }

        public DateTime StartDateMin => MonthSelector.StartDateMin;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        protected override Task Initialize() => LoadItemsAsync();

        /// <summary>
        /// The history starts over with the month chosen.
        /// </summary>
        private void SelectMonth(DateTime month)
        {
            CancelLoading();
            CurrentMonth = month;
            OnPropertyChanged(nameof(CurrentMonth));
            CheckInsHistory.Clear();
            _ = LoadItemsAsync();
        }

        /// <summary>
        /// Asks the backend for the current month's check-ins; an answer that comes after another
        /// month was chosen is dropped.
        /// </summary>
        private async Task LoadItemsAsync()
        {
            var cancellation = _loadItemCancellationToken = new CancellationTokenSource();
            var month = currentMonth;
            IsLoading = true;
            IsDataLoading = true;
            var response = await _pfx.GetCheckInsHistory(month.Year, month.Month);
            if (cancellation.IsCancellationRequested)
                return;
            if (!response.HasValue)
            {
                LogEventsTracker.Instance.LogFetchCheckInHistoryResponse(false, response.ExtendedData);
                IsLoading = false;
                IsDataLoading = false;
                ListState = ListViewState.ErrorView;
                return;
            }

            HandleResult(response, month.Month);
        }
    }

    /// <summary>
    /// The months the check-in history can show: the current one and the five before it.
    /// </summary>
    public class MonthSelectorViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        public const int Months = 6;
        private DateTime _current;

        public MonthSelectorViewModel(DateTime today)
        {
            _current = new DateTime(today.Year, today.Month, 1);
            StartDateMin = _current.AddMonths(1 - Months);
            GoBackwardCommand = new Command(() => Current = Current.AddMonths(-1), () => MonthToShow > 1);
            GoForwardCommand = new Command(() => Current = Current.AddMonths(1), () => MonthToShow < Months);
        }

        /// <summary>
        /// The first day of the month shown.
        /// </summary>
        public DateTime Current
        {
            get => _current;
            set
            {
                if (!SetProperty(ref _current, value))
                    return;
                OnPropertyChanged(nameof(MonthToShow));
                GoBackwardCommand.ChangeCanExecute();
                GoForwardCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// The first day of the earliest month the history shows.
        /// </summary>
        public DateTime StartDateMin { get; set; }

        /// <summary>
        /// Which of the months is shown: 1 for the earliest, 6 for the current one.
        /// </summary>
        public int MonthToShow => (Current.Year - StartDateMin.Year) * 12 + Current.Month - StartDateMin.Month + 1;

        public Command GoBackwardCommand { get; }

        public Command GoForwardCommand { get; }
    }
}
