using LORVINOR.Models.DTO.PFX.MobileService;
using PF.Models.DTO.PFX.MobileService;

namespace BradeNor.Platforms.CrossPlatform
{
    /// <summary>
    /// The backend's member service and its version.
    /// </summary>
    public static class PFVersionInfo
    {
        public const string PFXMemberServicePath = "memberservice/v1/";
    }

    /// <summary>
    /// The backend's member service: a member's club account balance and overdue payments.
    /// </summary>
    public interface MemberService
    {
        Task<PfxClubAccountBalance> GetClubAccountBalance();

        Task<PfxOverduePayments> GetOverduePayment();
    }
}
