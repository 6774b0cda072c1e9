namespace LORVINOR.Core
{
    /// <summary>
    /// The outcome of a call to one of the backend's services, with the value it answered.
    /// </summary>
    public class PFXServicesResponse<T> : PFXResponse<T>
    {
        public PFXServicesResponse(PFXResponse<T> response) : base(response.ResponseCode, response.Response, response.ExtendedData)
        {
        }

        public bool Ok => HasValue;

        public T Result => Response;

        /// <summary>
        /// How the call ended, as the pages tell it: the backend's refusal reads as a bad request.
        /// </summary>
        public Models.ResultType ResultType => ResponseCode switch
        {
            PFXResponseCodes.Success => Models.ResultType.Success,
            PFXResponseCodes.NetworkError => Models.ResultType.ConnectionError,
            _ => Models.ResultType.BadRequest
        };
    }
}
