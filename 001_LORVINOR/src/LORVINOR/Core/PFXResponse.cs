namespace LORVINOR.Core
{
    /// <summary>
    /// How a call to the member backend ended.
    /// </summary>
    public enum PFXResponseCodes
    {
        Success,
        Failure,
        NetworkError
    }

    /// <summary>
    /// The outcome of a call to the member backend: its code and, when it failed, the backend's message.
    /// </summary>
    public class PFXResponse
    {
        public PFXResponse(PFXResponseCodes responseCode, string extendedData = null)
        {
            ResponseCode = responseCode;
            ExtendedData = extendedData;
        }

        public PFXResponseCodes ResponseCode { get; }

        public string ExtendedData { get; }
    }

    /// <summary>
    /// The outcome of a call to the member backend with the value it answered.
    /// </summary>
    public class PFXResponse<T> : PFXResponse
    {
        public PFXResponse(PFXResponseCodes responseCode, T response, string extendedData = null) : base(responseCode, extendedData)
        {
            Response = response;
        }

        public T Response { get; }

        public bool HasValue => ResponseCode == PFXResponseCodes.Success && Response is not null;
    }
}
