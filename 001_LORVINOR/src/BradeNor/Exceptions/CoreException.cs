namespace BradeNor.Exceptions
{
    /// <summary>
    /// An error of the app's own parts, with its kind.
    /// </summary>
    public class CoreException(CoreExceptionType type, string message, Exception innerException) : Exception(string.IsNullOrEmpty(message) ? type.ToString() : message, innerException)
    {
        public CoreExceptionType Type { get; } = type;
    }

    public enum CoreExceptionType
    {
        MediaManagerPlayerNullRef
    }
}
