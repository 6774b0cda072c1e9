/*
 * Sends JSON requests to the member backend and wraps every answer in a PFXResponse with a
 * Success, Failure or NetworkError code. Each request reads the access token fresh and adds it as
 * a Bearer header when present. SendAsync serialises the body and parses the reply. GetStreamAsync
 * returns the raw body stream instead, and the verb helpers all go through SendAsync.
 */
using System.Net.Http.Headers;
using System.Text;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's HTTP client for the member backend at the ApiServerBaseUri setting: JSON both ways,
    /// and the signed-in member's access token on every call.
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// One client for the instance's lifetime, sharing the app's cookie container across calls.
        /// </summary>
        readonly HttpClient _http;

        public ApiClient(IConfiguration configuration)
        {
            // Relative paths resolve against this base address; a missing setting makes the Uri
            // constructor throw; after 30 seconds a call is cancelled and is reported as a network
            // error.
            _http = new HttpClient(new HttpClientHandler { CookieContainer = LORVINOR.Forms.ServiceHelper.Cookies }) { BaseAddress = new Uri(configuration["ApiServerBaseUri"]), Timeout = TimeSpan.FromSeconds(30) };
        }

        public Task<PFXResponse<T>> GetAsync<T>(string path) => SendAsync<T>(HttpMethod.Get, path, null);

        public Task<PFXResponse<T>> PostAsync<T>(string path, object body) => SendAsync<T>(HttpMethod.Post, path, body);

        public Task<PFXResponse<T>> PutAsync<T>(string path, object body) => SendAsync<T>(HttpMethod.Put, path, body);

        public Task<PFXResponse<T>> DeleteAsync<T>(string path) => SendAsync<T>(HttpMethod.Delete, path, null);

        /// <summary>
        /// A file the backend answers, such as a PDF; a failed call answers as SendAsync's does.
        /// </summary>
        public async Task<PFXResponse<Stream>> GetStreamAsync(string path)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            // Read on every call, so a token replaced between calls is picked up; without a token,
            // the request goes out with no Authorization header.
            var token = CredsManager.LoadAccessToken();
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            try
            {
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode)
                    return new PFXResponse<Stream>(PFXResponseCodes.Success, await response.Content.ReadAsStreamAsync());
                Log.Warning("GET {Path} answered {Status}", path, (int)response.StatusCode);
                return new PFXResponse<Stream>(PFXResponseCodes.Failure, null, response.ReasonPhrase);
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                Log.Error(ex, "GET {Path} failed", path);
                return new PFXResponse<Stream>(PFXResponseCodes.NetworkError, null, ex.Message);
            }
        }

        /// <summary>
        /// A failed call answers the backend's message (or the network's) rather than throwing.
        /// </summary>
        public async Task<PFXResponse<T>> SendAsync<T>(HttpMethod method, string path, object body)
        {
            // The request and the response are both disposed when the method returns.
            using var request = new HttpRequestMessage(method, path);
            var token = CredsManager.LoadAccessToken();
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (body is not null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            try
            {
                using var response = await _http.SendAsync(request);
                var text = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                    return new PFXResponse<T>(PFXResponseCodes.Success, string.IsNullOrEmpty(text) ? default : typeof(T) == typeof(string) ? (T)(object)text : JsonConvert.DeserializeObject<T>(text));
                // A JSON error body yields its "message" field, so {"message":"Not found"} becomes
                // "Not found", or null when the field is missing; any other body is returned as it
                // is.
                var message = text.StartsWith('{') ? JObject.Parse(text).Value<string>("message") : text;
                Log.Warning("{Method} {Path} answered {Status}: {Message}", method, path, (int)response.StatusCode, message);
                return new PFXResponse<T>(PFXResponseCodes.Failure, default, message);
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                Log.Error(ex, "{Method} {Path} failed", method, path);
                return new PFXResponse<T>(PFXResponseCodes.NetworkError, default, ex.Message);
            }
        }
    }
}
