namespace LORVINOR.Core
{
    /// <summary>
    /// How a call to one of the member backend's services ended.
    /// </summary>
    public enum ServiceResultStatus
    {
        Success,
        Failure,
        NetworkError
    }

    /// <summary>
    /// The backend's answer to a call that failed: its message.
    /// </summary>
    public class PFXServiceError
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }

        public List<PFXServiceErrorValue> ErrorValues { get; set; } = new();
    }

    public class PFXServiceErrorValue
    {
        public string Name { get; set; }

        public string UiError { get; set; }
    }

    /// <summary>
    /// The outcome of a call to one of the backend's services, with the value it answered, and the
    /// backend's error when it failed.
    /// </summary>
    public class PFXServicesResponse<T> : PFXResponse<T>
    {
        public PFXServicesResponse(PFXResponse<T> response) : base(response.ResponseCode, response.Response, response.ExtendedData)
        {
            if (Status != ServiceResultStatus.Success)
                Error = new PFXServiceError { Message = response.ExtendedData };
        }

        public bool Ok => HasValue;

        /// <summary>
        /// The HTTP answer the backend gave, when it is kept.
        /// </summary>
        public PFXHttpResponse HttpResponse { get; set; }

        public T Result => Response;

        public T Payload => Response;

        public bool Success => Ok;

        public bool succeeded => Ok;

        public T content => Response;

        /// <summary>
        /// How the call ended, as the pages tell it: the backend's refusal reads as a bad request.
        /// </summary>
        public Models.ResultType ResultType => ResponseCode switch
        {
            PFXResponseCodes.Success => Models.ResultType.Success,
            PFXResponseCodes.NetworkError => Models.ResultType.ConnectionError,
            _ => Models.ResultType.BadRequest
        };

        public ServiceResultStatus Status => ResponseCode switch
        {
            PFXResponseCodes.Success => ServiceResultStatus.Success,
            PFXResponseCodes.NetworkError => ServiceResultStatus.NetworkError,
            _ => ServiceResultStatus.Failure
        };

        public bool IsSuccess => Status == ServiceResultStatus.Success;

        public T PFXResponseContent => Response;

        public T Data => Response;

        public PFXServiceError Error { get; }

        public T ResponseContent => Response;
    }
}
