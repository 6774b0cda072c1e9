using System.Text;
using Newtonsoft.Json;

namespace LORVINOR.Core.ServiceClients.Source.Client.Models.Response.Auth
{
    /// <summary>
    /// A sign-in token of the member, and the account it signs in.
    /// </summary>
    public class AuthToken
    {
        public string JWTToken { get; set; }

        public AuthTokenUser User { get; set; }
    }

    public class AuthTokenUser
    {
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// The member portal's sign-in tokens for a member.
    /// </summary>
    public class AuthTokensResponse
    {
        public List<string> AuthTokens { get; set; } = [];
    }

    /// <summary>
    /// What the web join flow is opened with: the member's token and email, the backend, the app's version and
    /// build, the member's entry id and the Stripe test settings.
    /// </summary>
    public record AuthModel(string Token, string Email, string Base, string Version, string Build, string Sid, string CS)
    {
        /// <summary>
        /// The model as JSON, in base64.
        /// </summary>
        public string ToBase64() => Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
    }
}
