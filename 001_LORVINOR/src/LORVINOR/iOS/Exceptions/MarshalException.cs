/*
 * Wraps an exception that crosses the Objective-C and managed boundary so that its real stack
 * trace survives. The message is the marshalling mode's name. StackTrace returns either the native
 * call stack symbols joined with CRLF or the inner managed exception's trace, captured at
 * construction.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace LORVINOR.iOS.Exceptions
{
    public class MarshalException : Exception
    {
        private const string NewLine = "\r\n";
        private readonly string _stackTrace;


        public MarshalException(Foundation.NSException exception,
            MarshalObjectiveCExceptionMode mode) : base(mode.ToString())
        {
            _stackTrace = string.Join(NewLine, exception.CallStackSymbols);
        }

        public MarshalException(Exception exception,
            MarshalManagedExceptionMode mode) : base(mode.ToString(), exception)
        {
            _stackTrace = exception.StackTrace;
        }

        public override string StackTrace => _stackTrace;
    }
}
