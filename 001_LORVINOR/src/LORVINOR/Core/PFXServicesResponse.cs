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
    }
}
