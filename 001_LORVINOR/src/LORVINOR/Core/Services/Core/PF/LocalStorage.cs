using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace LORVINOR.Core.Services.Core.PF
{
    /// <summary>
    /// The member's details kept on the device beside their credentials, so they are gone when the member signs out.
    /// </summary>
    public class LocalStorage
    {
        const string UserDetailsKey = "user_details";

        UserData _userDetails;

        public static LocalStorage Shared { get; } = new();

        public UserData GetCachedUserDetails()
        {
            var json = SecureStorage.GetAsync(UserDetailsKey).GetAwaiter().GetResult();
            if (json is null)
                return _userDetails = null;
            return _userDetails ??= JsonConvert.DeserializeObject<UserData>(json);
        }

        public void CacheUserDetails(UserData userDetails)
        {
            _userDetails = userDetails;
            SecureStorage.SetAsync(UserDetailsKey, JsonConvert.SerializeObject(userDetails)).GetAwaiter().GetResult();
        }
    }
}
