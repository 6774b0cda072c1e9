using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// The record that the club's payment provider keeps of a member with a gym membership.
    /// </summary>
    public interface IPaySimpleService
    {
        /// <summary>
        /// Sends the member's record to the payment provider, then reads the member's details anew.
        /// </summary>
        Task UpdateMemberAndSearch(BffMemberDetails member);
    }

    public class PaySimpleService(ApiClient api, IUserManager userManager) : IPaySimpleService
    {
        public async Task UpdateMemberAndSearch(BffMemberDetails member)
        {
            await api.PostAsync<BffMemberDetails>("profile/member", member);
            await userManager.RefreshMemberDetails();
        }
    }
}
