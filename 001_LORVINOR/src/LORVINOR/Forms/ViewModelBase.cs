/*
 * Base class for page view models. It raises property changes, runs Initialize once on first
 * appearance, runs OnPageCleanupOneTime once however often cleanup is requested, and tracks
 * whether the page is on screen. It also holds the blocking state shared with ExtendedCommand: a
 * minimum interval between blocking operations, the current blocking task, and weak references to
 * registered commands whose CanExecuteChanged can be raised together. Helpers report malformed
 * links to Analytics and gate actions on network availability.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;
using Serilog;
using Timer = System.Timers.Timer;

namespace LORVINOR.Forms
{
    public abstract partial class ViewModelBase : INotifyPropertyChanged, IExecutionDelegate, IFlowController, IExtendedCommandAnalyticsPropertySource
    {
        int _onCleanupCalledCounter;

        CancellationTokenSource _cancellationTokenSource;

        bool _initialized;
        string title;

        public event PropertyChangedEventHandler PropertyChanged;

        Dictionary<string, ICommand> commands = new();

        ContentViewState _pageState = ContentViewState.Default;

        /// <summary>
        /// Defaults to twice the performance timer interval and can be overridden through
        /// MinimumMillisecondsRequiredBetweenBlockingOperations.
        /// </summary>
        int blockedOperationInterval;
        /// <summary>
        /// Weak references, so registering a command doesn't keep it alive; entries whose target
        /// has been collected are skipped.
        /// </summary>
        List<WeakReference<ExtendedCommand>> registeredCommands = new List<WeakReference<ExtendedCommand>>();
        bool suspendOperations;
        Task currentBlockingTask;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ViewModelBase(ContentPageBase pageBase, BradeNor.ICommonServices commonServices)
        {
            CommonServices = commonServices;
            // CommonServices must be assigned first because this line reads it; with a 500 ms
            // timer interval, the default becomes 1000 ms.
            blockedOperationInterval = 2 * CommonServices.Core.PerformanceTimer.Interval;

            MessagingCenterSubscribe();

            _cancellationTokenSource = new();
        }

        protected BradeNor.ICommonServices CommonServices { get; }
        public virtual string TrackingScreenName { get; } = null;

        public string Title
        {
            get => title;
            set { title = value;
                OnPropertyChanged("Title");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler to a local keeps the last subscriber from leaving between the
            // null check and the call.
            var changed = PropertyChanged;
            changed?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnPageCleanup()
        {
            // Interlocked.Increment lets only the first caller, even among concurrent ones, see 1;
            // later calls get 2, 3 and so on and do nothing.
            if(Interlocked.Increment(ref _onCleanupCalledCounter) == 1)
            {
                OnPageCleanupOneTime();
            }
        }

        public virtual ContentViewState PageState
        {
            get => _pageState;
            set
            {
                _pageState = value;
                OnPropertyChanged(nameof(PageState));
            }
        }

        /// <summary>
        /// _initialized is set only after Initialize completes, so if Initialize throws, the next
        /// appearance tries again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async void PageAppearing()
        {
            IsPageAppeared = true;
            //Initialize a view model when the page is shown initially
            if (!_initialized)
            {
                await Initialize();
                _initialized = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PageDisappearing()
        {
            IsPageAppeared = false;
        }

        /// <summary>
        /// Whether the page is on screen: from its appearing until it disappears.
        /// </summary>
        protected bool IsPageAppeared { get; private set; }

        public virtual bool CheckConnection { get; }


        /// <summary>
        /// className receives the caller's source file path through CallerFilePath, not a type
        /// name. With null data, a fixed message and empty action fields are sent instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TrackWrongLink(LinkIntent data, [CallerMemberName] string methodName = "", [CallerFilePath] string className= "")
        {
            if(data != null)
                BradeNor.Analytics.TrackWrongLink(GetType().Name, data.RawData, 
                    data.Options.Action, data.Options.ActionName, data.Options.ActionDomain, data.Options.IsPFLink(), methodName, className);
            else
                BradeNor.Analytics.TrackWrongLink(GetType().Name, 
                    "There was an attempt to go to this page with data which was empty or did not conform to expected link formats",
                    "", "", "", false, methodName, className);
        }

        /// <summary>
        /// Runs the action only when HasNetwork is true; otherwise it calls OfflineHandler, which
        /// does nothing unless overridden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OfflineCheck(Action action)
        {
            if (!CommonServices.Core.HasNetwork)
            {
                OfflineHandler();
                return;
            }

            action();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OfflineHandler()
        {
        }

        protected int MinimumMillisecondsRequiredBetweenBlockingOperations
        {
            set
            {
                // The new value must exceed the timer interval: with a 500 ms interval, 500 throws
                // and 501 is accepted, even though 501 is below the doubled default.
                if(value <= CommonServices.Core.PerformanceTimer.Interval)
                {
                    throw new Exception("MinimumMillisecondsRequiredBetweenBlockingOperations cannot be less than or equal to the polling interval");
                }
                blockedOperationInterval = value;
            }
        }

        protected virtual int MinimumMillisecondsBetweenListViewSelections { get; } = 1600;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackBlockingTask(Task t)
        {
            currentBlockingTask = t;
            // The continuation fires when the task ends, whether it completed, faulted or was
            // canceled, so IsCurrentlyBlocked is raised again then. Only the latest task is kept
            // in currentBlockingTask.
            t.ContinueWith((task) =>
            {
                OnPropertyChanged("IsCurrentlyBlocked");
            });
            OnPropertyChanged("IsCurrentlyBlocked");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SuspendOperations()
        {
            suspendOperations = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResumeOperations()
        {
            suspendOperations = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterCommand(ExtendedCommand command)
        {
            registeredCommands.Add(new WeakReference<ExtendedCommand>(command));
        }
        /// <summary>
        /// Raises CanExecuteChanged on each command that is still alive, so bound controls re-query
        /// after the blocked state changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReevaluateBlockedStatus()
        {
            foreach (var command in registeredCommands)
            {
                ExtendedCommand cmd;
                if (command.TryGetTarget(out cmd))
                {
                    cmd.RaiseCanExecuteChanged();
                }
            }
        }
    }
}
