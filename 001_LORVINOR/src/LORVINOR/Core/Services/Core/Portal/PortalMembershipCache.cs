using LORVINOR.Core.Services.Core.PF;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core.Services.Core.Portal
{
    /// <summary>
    /// The member's membership as the backend last answered it; a refresh also updates the details kept on the device.
    /// </summary>
    public class PortalMembershipCache
    {
        public static PortalMembershipCache Shared { get; } = new();

        public MembershipInformation Membership { get; private set; }

        public async Task Refresh()
        {
            var response = await IPlatformApplication.Current.Services.GetRequiredService<ApiClient>().GetAsync<MembershipInformation>("membership");
            if (!response.HasValue)
                return;
            Membership = response.Response;
            if (LocalStorage.Shared.GetCachedUserDetails() is { } userDetails)
            {
                userDetails.MembershipInformation = Membership;
                LocalStorage.Shared.CacheUserDetails(userDetails);
            }
        }
    }
}
