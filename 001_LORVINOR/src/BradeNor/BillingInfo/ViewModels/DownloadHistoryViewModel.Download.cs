using CommunityToolkit.Mvvm.Input;
using BradeNor.Resources;
using LORVINOR.Core;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class DownloadHistoryViewModel
    {
        readonly IPFX _pfx = LORVINOR.Forms.MauiProgram.Services.GetRequiredService<IPFX>();
        DateTime _minimumDate = DateTime.MinValue;
        string _errorText;

        public DownloadHistoryViewModel(DateOnly dateFrom, DateOnly dateTo)
        {
            _dateFrom = dateFrom;
            _dateTo = dateTo;
            _isAllTransactionsSelected = true;
            DownloadReportCommand = new AsyncRelayCommand(DownloadReportAsync);
        }

        /// <summary>
        /// The range starts no earlier than the day the member joined.
        /// </summary>
        public DateTime MinimumDate { get => _minimumDate; private set => SetProperty(ref _minimumDate, value); }

        public DateTime MaximumDate => DateTime.Today;

        public string ErrorText { get => _errorText; private set => SetProperty(ref _errorText, value); }

        /// <summary>
        /// Loads the range's bounds from the member's membership without waiting for them.
        /// </summary>
        public void RunAsyncLoadPageConfiguration() => _ = Task.Run(async () =>
        {
            var membership = await _pfx.Services.Membership.GetMemberShipInfo();
            if (membership.IsSuccess && membership.Data?.Info is { } info)
                MainThread.BeginInvokeOnMainThread(() => MinimumDate = info.MemberSince.Date);
        });

        /// <summary>
        /// Gets the range's history as a file from the backend and hands it to the system to share or keep.
        /// </summary>
        async Task DownloadReportAsync()
        {
            ErrorText = null;
            var response = await _pfx.DownloadBillingHistoryAsync(_dateFrom, _dateTo, _isMembershipPaymentsSelected);
            if (!response.IsSuccess)
            {
                ErrorText = response.Error?.Message;
                return;
            }

            var path = Path.Combine(FileSystem.CacheDirectory, $"payment-history-{_dateFrom:yyyy-MM-dd}-{_dateTo:yyyy-MM-dd}.csv");
            await File.WriteAllTextAsync(path, response.Data);
            await Share.RequestAsync(new ShareFileRequest(Strings.DownloadPaymentHistory, new ShareFile(path)));
        }
    }
}
