using System.Runtime.CompilerServices;
using LORVINOR.Core;
using BradeNor;
using Serilog;

namespace LORVINOR.Forms
{
    public abstract partial class ViewModelBase
    {
        bool _isBusy;
        DateTime _lastAllowedExecution;

        /// <summary>
        /// For view models the app creates itself: the common services come from the app's services.
        /// </summary>
        protected ViewModelBase() : this(null, MauiProgram.Services.GetRequiredService<BradeNor.ICommonServices>())
        {
        }

        /// <summary>
        /// Cancelled when the page is cleaned up.
        /// </summary>
        protected CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// Whether taps run the view model's commands; a page with a loader allows them again once the
        /// view model is no longer busy.
        /// </summary>
        public bool CanHandleClicks { get; set; } = true;

        /// <summary>
        /// The navigation of the page the window shows: pages the view model opens go over it.
        /// </summary>
        protected INavigation Navigation => Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;

        /// <summary>
        /// Runs the work with the view model busy (the page's loader shows) until it ends.
        /// </summary>
        protected async Task ExecuteWithLoader(Func<Task> work)
        {
            IsBusy = true;
            try
            {
                await work();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Records a tap of the button on the view model's screen, with the page it leads to.
        /// </summary>
        protected void SendButtonClickDataAppProperties(string buttonName, string pageName) =>
            PFAnalytics.TrackEvent("button_click", new Dictionary<string, string>
            {
                ["button_name"] = buttonName,
                ["page_name"] = pageName,
                ["screen_name"] = TrackingScreenName
            });

        /// <summary>
        /// Runs once, the first time the page appears.
        /// </summary>
        protected virtual Task Initialize() => Task.CompletedTask;

        /// <summary>
        /// Runs on the first cleanup only: stops the view model's pending work and its messages.
        /// </summary>
        protected virtual void OnPageCleanupOneTime()
        {
            _cancellationTokenSource.Cancel();
            MessagingCenter.Unsubscribe<TiendasEventManager>(this, TiendasEventManager.CleanupPage);
        }

        void MessagingCenterSubscribe() =>
            MessagingCenter.Subscribe<TiendasEventManager>(this, TiendasEventManager.CleanupPage, _ => OnPageCleanup());

        /// <summary>
        /// Sets the field and raises PropertyChanged when the value changes; returns whether it changed.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        /// <summary>
        /// As SetValue; onChanged runs after a change.
        /// </summary>
        protected bool SetValue<T>(ref T field, T value, Action onChanged, [CallerMemberName] string propertyName = "")
        {
            if (!SetProperty(ref field, value, propertyName))
                return false;
            onChanged?.Invoke();
            return true;
        }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        protected bool SetAndRaisePropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        protected bool SetPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        /// <summary>
        /// The screen name a section reports its analytics under, set by the section.
        /// </summary>
        protected string _trackingScreenName;

        /// <summary>
        /// The back button was pressed while this view model's page shows.
        /// </summary>
        public virtual void ProcessBackActions()
        {
        }

        protected bool SetState<T>(ref T field, T value, [CallerMemberName] string propertyName = "") =>
            SetProperty(ref field, value, propertyName);

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "") => OnPropertyChanged(propertyName);

        protected void NotifyPropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        /// <summary>
        /// Runs the task; an exception is logged and goes no further.
        /// </summary>
        protected async Task RunSafeAsyncTask(Func<Task> task)
        {
            try
            {
                await task();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{ViewModel} task failed", GetType().Name);
            }
        }

        /// <summary>
        /// Blocked while operations are suspended or a tracked blocking task runs; with a gap, also
        /// until that many milliseconds have passed since the last execution allowed.
        /// </summary>
        public bool IsBlocked(int? minimumMillisecondsBetweenExecutions = null)
        {
            if (suspendOperations || currentBlockingTask is { IsCompleted: false })
                return true;

            var now = DateTime.UtcNow;
            if (minimumMillisecondsBetweenExecutions is int gap && (now - _lastAllowedExecution).TotalMilliseconds < gap)
                return true;

            _lastAllowedExecution = now;
            return false;
        }

        public virtual AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new();
    }
}
