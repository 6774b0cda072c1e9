/*
 * Flattens an exception's stack trace, followed by the traces of its nested inner exceptions, into
 * one list of StackFrame objects, outer frames first. ParseException handles the top exception and
 * then passes its inner exception to ParseInnerException, which recurses down the InnerException
 * chain. StackFrame holds class, method, file and line as read-only values.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BradeNor.Utils;

internal static partial class StackTraceParser
{
    /// <summary>
    /// Matches a symbol made of letters, digits, underscores or plus signs, then its parenthesised
    /// arguments, a required space and an optional hex address. For example, "Run(int) + 0x1f"
    /// gives symbol Run, arguments int and address 0x1f.
    /// </summary>
    private static readonly Regex _regex = new(@" *(?<symbol>[_a-zA-Z0-9+]+)\((?<arguments>.*)\) (\+ (?<address>0[xX][0-9A-Fa-f]+))?", RegexOptions.Compiled);

    private static void ParseException(
        Exception exception,
        List<StackFrame> stackFrames)
    {
        // A null exception throws. An exception that was never thrown has a null StackTrace and
        // adds no frames of its own, but its inner exceptions are still walked.
        ArgumentNullException.ThrowIfNull(exception);

        var stackTrace = exception.StackTrace;

        if (stackTrace != null)
        {
            var number = 0;
            foreach (var stackFrame in StackTraceParser.Parse(stackTrace))
            {
                stackFrames.Add(stackFrame);
                number++;
            }
        }

        if (exception.InnerException != null)
        {
            ParseInnerException(exception.InnerException, 0, stackFrames);
        }
    }

    private static void ParseInnerException(
        Exception innerException,
        int number,
        List<StackFrame> stackFrames)
    {
        // An inner exception without a stack trace ends the walk, so exceptions nested below it
        // add no frames.
        if (innerException.StackTrace is not null)
        {
            foreach (var stackFrame in StackTraceParser.Parse(innerException.StackTrace))
            {
                stackFrames.Add(stackFrame);
                number++;
            }

            if (innerException.InnerException != null)
            {
                ParseInnerException(innerException.InnerException, number, stackFrames);
            }
        }
    }
}

/// <summary>
/// Immutable after construction: each value is set once in the constructor and exposed through a
/// getter only.
/// </summary>
internal class StackFrame
{
    private readonly string _className;
    private readonly string _methodName;
    private readonly string _fileName;
    private readonly int _lineNumber;

    public StackFrame(
        string className,
        string methodName,
        string fileName,
        int lineNumber)
    {
        this._className = className;
        this._methodName = methodName;
        this._fileName = fileName;
        this._lineNumber = lineNumber;
    }

    public string ClassName => this._className;

    public string MethodName => this._methodName;

    public string FileName => this._fileName;

    public int LineNumber => this._lineNumber;

    public string? Symbol { get; }
}
