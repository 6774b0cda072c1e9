namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// Which versions of the app on the operating system the backend still serves, and which is the latest.
        /// </summary>
        Task<PFXResponse<ClientDeprecation>> GetClientDeprecation(OsType os);
    }
}

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The backend's version 7 client of the mobile service.
        /// </summary>
        PFXV7Client V7Client { get; }
    }

    /// <summary>
    /// The backend's version 7 calls: the signed-in member's profile.
    /// </summary>
    public class PFXV7Client(ApiClient api)
    {
        public async Task<V7Response<UserData>> GetApiWebMobileservicecompatUserprofile()
        {
            var response = await api.GetAsync<UserData>("auth/me");
            return new V7Response<UserData>(response);
        }
    }

    /// <summary>
    /// A version 7 answer: its value, or the errors with their HTTP status.
    /// </summary>
    public class V7Response<T>(PFXResponse<T> response)
    {
        public bool Success => response.HasValue;

        public T Result => response.Response;

        public List<V7Error> Errors { get; } = response.HasValue ? [] : [new V7Error(null, response.ExtendedData)];
    }

    /// <summary>
    /// An error of a version 7 call; its HTTP status where the backend gave one.
    /// </summary>
    public record V7Error(System.Net.HttpStatusCode? StatusCode, string Message);
}
