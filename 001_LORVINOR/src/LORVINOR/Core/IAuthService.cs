using LORVINOR.Core.ServiceClients.Source.Client.Models.Response.Auth;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member's sign-in.
    /// </summary>
    public interface IAuthService
    {
        /// <summary>
        /// The member portal's sign-in tokens of the member: the signed-in member's own token, none for another.
        /// </summary>
        Task<AuthTokensResponse> AuthTokenWithMP(string memberId);
    }

    public class AuthService(IUserManager userManager) : IAuthService
    {
        public Task<AuthTokensResponse> AuthTokenWithMP(string memberId) =>
            Task.FromResult(new AuthTokensResponse
            {
                AuthTokens = userManager.IsLoggedIn && userManager.CurrentUser.emsMemberId == memberId ? [CredsManager.LoadAccessToken()] : []
            });
    }
}
