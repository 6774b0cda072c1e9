/*
 * Wraps an async function or a sync action as an ICommand that won't run while the owning
 * IExecutionDelegate reports itself blocked, or while an earlier run of the same command is still
 * going. The constructors differ in which delegate they take, how the logging name is supplied
 * (CallerMemberName, an explicit string or a Func<string>), an optional can-execute predicate, and
 * whether the block check is skipped. Execute reads the block state, claims the busy flag under
 * isBusyLock and raises CanExecuteChanged. It then runs the delegate, reports failures to
 * Analytics and rethrows them, and finally releases the flag and raises CanExecuteChanged again.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using BradeNor;
using Serilog;

namespace LORVINOR.Forms
{
    public partial class ExtendedCommand : ICommand
    {
        /// <summary>
        /// When both delegates are set, Execute runs only this async one, because it is tested
        /// first and returns.
        /// </summary>
        readonly Func<Task> functionToExecuteAsync;
        readonly Action actionToExecuteSync;
        readonly Func<object, bool> _canExecuteFunc;
        /// <summary>
        /// When false, isBusy is never set, so overlapping executions of the same command are
        /// allowed.
        /// </summary>
        readonly bool blockWhileExecuting;
        string commandNameForLogging;
        /// <summary>
        /// Set only by the constructors that take a Func&lt;string&gt; name.
        /// </summary>
        Func<string> _commandNameForLoggingAction;
        readonly bool logLocally;
        readonly bool logToAnalyticsService;
        readonly IExtendedCommandAnalyticsPropertySource propertySource;
        /// <summary>
        /// Guarded by isBusyLock; true from the moment Execute claims the command until its finally
        /// block runs.
        /// </summary>
        bool isBusy = false;
        /// <summary>
        /// When true, Execute skips the block check, the busy flag, CanExecuteChanged and Analytics
        /// reporting, and just runs the delegate.
        /// </summary>
        readonly bool _ignoreBlockedExecutionDelegate;
        IExecutionDelegate executionDelegate;
        /// <summary>
        /// Serialises reads and writes of isBusy between Execute, its finally block and
        /// IsExecutionAllowedAsync.
        /// </summary>
        readonly Lock isBusyLock = new();

        /// <summary>
        /// The only public overload with a leading bool, so a call such as new
        /// ExtendedCommand(true, DoAsync, this) picks it. The compiler fills calledCommandName with
        /// the calling member's name, for example "SaveCommand" when the command is built inside
        /// that property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(bool ignoreBlockedExecutionDelegate, Func<Task> functionToExecuteAsync, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
        {
            _ignoreBlockedExecutionDelegate = ignoreBlockedExecutionDelegate;
            this.functionToExecuteAsync = functionToExecuteAsync;
            this.commandNameForLogging = calledCommandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        /// <summary>
        /// Takes the logging name as an explicit string instead of the caller's member name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Func<Task> functionToExecuteAsync, IExecutionDelegate executionDelegate, string commandName, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, bool ignoreBlockedExecutionDelegate = false)
        {
            _ignoreBlockedExecutionDelegate = ignoreBlockedExecutionDelegate;
            this.functionToExecuteAsync = functionToExecuteAsync;
            this.commandNameForLogging = commandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        /// <summary>
        /// Leaves _ignoreBlockedExecutionDelegate at false and _canExecuteFunc at null, so Execute
        /// always checks the block state for commands built here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Func<Task> functionToExecuteAsync, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
        {
            this.functionToExecuteAsync = functionToExecuteAsync;
            this.commandNameForLogging = calledCommandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        /// <summary>
        /// The name delegate is stored rather than called, so it is not evaluated at construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Func<Task> functionToExecuteAsync, IExecutionDelegate executionDelegate, Func<string> calledCommandNameAction, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null)
        {
            this.functionToExecuteAsync = functionToExecuteAsync;
            this._commandNameForLoggingAction = calledCommandNameAction;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Action actionToExecuteSync, IExecutionDelegate executionDelegate, string commandName, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null)
        {
            this.actionToExecuteSync = actionToExecuteSync;
            this.commandNameForLogging = commandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        /// <summary>
        /// The predicate stored here is consulted only by IsExecutionAllowedAsync, never by
        /// Execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Action actionToExecuteSync, Func<object, bool> canExecuteFunc, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
        {
            this.actionToExecuteSync = actionToExecuteSync;
            _canExecuteFunc = canExecuteFunc;
            this.commandNameForLogging = calledCommandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        /// <summary>
        /// Sets the async delegate, the predicate and the ignore flag together;
        /// ignoreBlockedExecutionDelegate comes before propertySource in the parameter order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Func<Task> functionToExecuteAsync, Func<object, bool> canExecuteFunc, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, bool ignoreBlockedExecutionDelegate = false, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
        {
            _ignoreBlockedExecutionDelegate = ignoreBlockedExecutionDelegate;
            this.functionToExecuteAsync = functionToExecuteAsync;
            _canExecuteFunc = canExecuteFunc;
            this.commandNameForLogging = calledCommandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Action actionToExecuteSync, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
        {
            this.actionToExecuteSync = actionToExecuteSync;
            this.commandNameForLogging = calledCommandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtendedCommand(Action actionToExecuteSync, IExecutionDelegate executionDelegate, Func<string> calledCommandNameAction, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null)
        {
            this.actionToExecuteSync = actionToExecuteSync;
            this._commandNameForLoggingAction = calledCommandNameAction;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }

        /// <summary>
        /// Sets no delegate, so Execute ends at ExecuteWithParameterAsync, the path left for
        /// subclasses such as ExtendedCommand&lt;T&gt;, which declares parameterised delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExtendedCommand(String commandName, IExecutionDelegate executionDelegate, bool blockWhileExecuting, bool logLocally, bool logToAnalyticsService, IExtendedCommandAnalyticsPropertySource propertySource = null)
        {
            this.commandNameForLogging = commandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }

        /// <summary>
        /// Same as the string overload, but the name comes from a delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExtendedCommand(Func<string> commandName, IExecutionDelegate executionDelegate, bool blockWhileExecuting, bool logLocally, bool logToAnalyticsService, IExtendedCommandAnalyticsPropertySource propertySource = null)
        {
            this._commandNameForLoggingAction = commandName;
            this.blockWhileExecuting = blockWhileExecuting;
            this.logLocally = logLocally;
            this.logToAnalyticsService = logToAnalyticsService;
            this.propertySource = propertySource;
            this.executionDelegate = executionDelegate;
        }




        /// <summary>
        /// Raised with a null sender at the start and end of each guarded run, and by
        /// ViewModelBase.ReevaluateBlockedStatus.
        /// </summary>
        public event EventHandler CanExecuteChanged;


        /// <summary>
        /// Declared async void to fit ICommand.Execute, so callers can't await it, and a rethrown
        /// exception leaves through the synchronization context instead of a Task.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async void Execute(object parameter)
        {
            // Bypass path: no block check and no busy flag, and exceptions from the delegate are
            // not reported to Analytics here.
            if (_ignoreBlockedExecutionDelegate)
            {
                if (functionToExecuteAsync != null)
                {
                    await functionToExecuteAsync();
                    return;
                }

                if (actionToExecuteSync != null)
                {
                    actionToExecuteSync();
                    return;
                }

                // Neither delegate is set, so the call defers to ExecuteWithParameterAsync, which
                // receives the command parameter.
                await ExecuteWithParameterAsync(parameter);
                return;
            }

            // Checked before the busy lock; a second tap can pass this check while the first is
            // still running, and the lock below catches it.
            var isCurrentlyBlocked = executionDelegate.IsBlocked();
            if (isCurrentlyBlocked)
            {
                return;
            }

            // Claims the command atomically: of two taps racing here, the first sets isBusy, and
            // the second sees it and returns without running anything.
            lock (isBusyLock)
            {
                // With blockWhileExecuting false nothing is claimed, so the finally block has
                // nothing to release.
                if (blockWhileExecuting)
                {
                    if (isBusy)
                    {
                        return;
                    }

                    isBusy = true;
                }
            }

            try
            {
                // Tells bound controls to re-query CanExecute now that the command is busy.
                RaiseCanExecuteChanged();

                // The return inside try still runs the finally block, so the busy flag is cleared
                // on every exit path.
                if (functionToExecuteAsync != null)
                {
                    await functionToExecuteAsync();
                    return;
                }

                if (actionToExecuteSync != null)
                {
                    actionToExecuteSync();
                    return;
                }

                await ExecuteWithParameterAsync(parameter);
            }
            catch (Exception ex)
            {
                // Logs the failure with the runtime type and the command name; the bare throw then
                // keeps the original stack trace.
                Analytics.TrackPageError(ex, this.GetType().ToString(), commandNameForLogging);
                throw;
            }
            finally
            {
                // Releases the flag under the same lock so a concurrent Execute or
                // IsExecutionAllowedAsync sees a consistent value.
                lock (isBusyLock)
                {
                    if (blockWhileExecuting)
                    {
                        isBusy = false;
                    }
                }

                // This second notification comes after isBusy is cleared, so controls can enable
                // the command again.
                RaiseCanExecuteChanged();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Applies three gates in order: the delegate's block state, then the busy flag, then the
        /// predicate called with null, where a missing predicate counts as allowed. For example,
        /// not blocked, not busy and no predicate gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> IsExecutionAllowedAsync()
        {
            var isCurrentlyBlocked = executionDelegate.IsBlocked();
            if (isCurrentlyBlocked)
            {
                return false;
            }

            lock (isBusyLock)
            {
                if (blockWhileExecuting && isBusy)
                {
                    return false;
                }
            }

            return _canExecuteFunc == null || _canExecuteFunc(null);
        }
    }
}
