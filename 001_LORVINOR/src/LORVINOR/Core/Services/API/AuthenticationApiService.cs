using System.Net.Http.Json;
using LORVINOR.Core.Constants;

namespace LORVINOR.Core.Services.API
{
    /// <summary>
    /// Signs a user in at the backend on a session of its own, apart from the app's member.
    /// </summary>
    public interface IAuthenticationApiService
    {
        Task<PFXResult<AuthenticationResponse>> LoginUser(string login, string password, string countryCode, string appVersion, CancellationToken cancellationToken);
    }

    public class AuthenticationResponse
    {
        public string AccessToken { get; set; }

        /// <summary>
        /// Who else has the user's phone number, when someone does.
        /// </summary>
        public string PhoneNumberOwner { get; set; }
    }

    public class AuthenticationApiService : IAuthenticationApiService
    {
        /// <summary>
        /// The session of the user last signed in here, which the debug pages' other calls use.
        /// </summary>
        public static HttpClient Session { get; private set; }

        public async Task<PFXResult<AuthenticationResponse>> LoginUser(string login, string password, string countryCode, string appVersion, CancellationToken cancellationToken)
        {
            var client = new HttpClient { BaseAddress = new Uri(BradeNor.DependencyContainer.Resolve<IAppConfiguration>().GetApiBase()) };
            client.DefaultRequestHeaders.Add("X-Country-Code", countryCode ?? string.Empty);
            client.DefaultRequestHeaders.Add("X-App-Version", appVersion ?? string.Empty);
            var response = await client.PostAsJsonAsync("auth/login", new { Email = login, Password = password }, cancellationToken);
            if (!response.IsSuccessStatusCode)
                return new(PFXResult.Error, null);
            var authentication = await response.Content.ReadFromJsonAsync<AuthenticationResponse>(cancellationToken);
            client.DefaultRequestHeaders.Authorization = new("Bearer", authentication.AccessToken);
            Session = client;
            return new(PFXResult.Ok, authentication);
        }

        /// <summary>
        /// What the session last signed in answers at the address; an error without one.
        /// </summary>
        public static async Task<PFXResult<T>> GetAsync<T>(string path)
        {
            if (Session is null)
                return new(PFXResult.Error, default);
            var response = await Session.GetAsync(path);
            return response.IsSuccessStatusCode ? new(PFXResult.Ok, await response.Content.ReadFromJsonAsync<T>()) : new(PFXResult.Error, default);
        }
    }
}
