namespace LORVINOR.Core.Constants
{
    /// <summary>
    /// How a call to the backend ended.
    /// </summary>
    public enum PFXResult
    {
        Ok,
        Error
    }

    /// <summary>
    /// What a call to the backend answered, and how it ended.
    /// </summary>
    public record PFXResult<T>(PFXResult Result, T Value)
    {
        public static PFXResult<T> From(PFXServicesResponse<T> response) => new(response.HasValue ? PFXResult.Ok : PFXResult.Error, response.Response);
    }
}
