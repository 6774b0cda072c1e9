/*
 * Generic ExtendedCommand variant that stores async or sync delegates taking a parameter of type
 * T.
 */
using System.Runtime.CompilerServices;
using Serilog;

namespace LORVINOR.Forms
{
    public sealed partial class ExtendedCommand<T> : ExtendedCommand
    {
        readonly Func<T, Task> functionToExecuteAsyncWithParam;
        readonly Action<T> actionToExecuteSyncWithParam;
    }
}
