/*
 * Fetches the signed-in user's email and phone number from the authentication service's auth/me
 * endpoint and wraps them in UserInformation.
 */
using LORVINOR.Core.Constants;
using LORVINOR.Core.Services.API;

namespace LORVINOR.Core.Managers
{
    /// <summary>
    /// The details of the user signed in through the authentication service.
    /// </summary>
    public interface IUserInformationManager
    {
        Task<PFXResult<UserInformation>> FetchUserDetails();
    }

    public class UserInformation
    {
        public UserInformationUser User { get; set; }
    }

    public class UserInformationUser
    {
        public string Email { get; set; }

        public string PhoneNumber { get; set; }
    }

    public class UserInformationManager : IUserInformationManager
    {
        public async Task<PFXResult<UserInformation>> FetchUserDetails()
        {
            var me = await AuthenticationApiService.GetAsync<UserInformationUser>("auth/me");
            // The service's result code passes through unchanged. When no user came back, the
            // value is null rather than an empty UserInformation.
            return new(me.Result, me.Value is null ? null : new UserInformation { User = me.Value });
        }
    }
}
