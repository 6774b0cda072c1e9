namespace LORVINOR.Core.Models
{
    /// <summary>
    /// How a call to the backend ended, as the pages tell it.
    /// </summary>
    public enum ResultType
    {
        Success,
        Incomplete,
        ValidationError,
        BadRequest,
        ConnectionError,
        InternalServerError
    }

    public enum ToastMessageType
    {
        Information,
        Error
    }
}
