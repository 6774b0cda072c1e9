/*
 * Lets an extended command carry a parameter. The base class reports whether the command may run
 * and leaves the parameterised work empty. ExtendedCommand<T> takes either an async function of T
 * or a sync action of T, and hands its remaining settings to the base constructor. Its override of
 * ExecuteWithParameterAsync casts the parameter to T and runs whichever delegate it was given.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class ExtendedCommand
    {
        /// <summary>
        /// Allowed when the execution delegate does not block it, it is not already running, and its
        /// own check passes.
        /// </summary>
        public bool CanExecute(object parameter) => _ignoreBlockedExecutionDelegate || IsExecutionAllowedAsync().Result;

        /// <summary>
        /// The work of a command that takes its parameter (ExtendedCommand&lt;T&gt;); the base has none.
        /// </summary>
        protected virtual Task ExecuteWithParameterAsync(object parameter) => Task.CompletedTask;
    }

    public sealed partial class ExtendedCommand<T>
    {
        /// <summary>
        /// The compiler fills calledCommandName with the calling member's name, and that name goes
        /// to the base first.
        /// </summary>
        public ExtendedCommand(Func<T, Task> functionToExecuteAsync, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
            : base(calledCommandName, executionDelegate, blockWhileExecuting, logLocally, logToAnalyticsService, propertySource)
        {
            functionToExecuteAsyncWithParam = functionToExecuteAsync;
        }

        /// <summary>
        /// The same settings as the async form; the action runs synchronously inside
        /// ExecuteWithParameterAsync, which then completes.
        /// </summary>
        public ExtendedCommand(Action<T> actionToExecuteSync, IExecutionDelegate executionDelegate, bool blockWhileExecuting = true, bool logLocally = true, bool logToAnalyticsService = true, IExtendedCommandAnalyticsPropertySource propertySource = null, [CallerMemberName] string calledCommandName = "")
            : base(calledCommandName, executionDelegate, blockWhileExecuting, logLocally, logToAnalyticsService, propertySource)
        {
            actionToExecuteSyncWithParam = actionToExecuteSync;
        }

        /// <summary>
        /// A set async function wins and is awaited; otherwise the sync action runs, and with
        /// neither set nothing happens. The cast throws InvalidCastException for a parameter of
        /// another type, and a null parameter throws when T is a non-nullable value type.
        /// </summary>
        protected override async Task ExecuteWithParameterAsync(object parameter)
        {
            if (functionToExecuteAsyncWithParam != null)
            {
                await functionToExecuteAsyncWithParam((T)parameter);
                return;
            }

            actionToExecuteSyncWithParam?.Invoke((T)parameter);
        }
    }
}
