using LORVINOR.Forms;

namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The signed-in member's gym membership as the backend sends it: plan, status, home club and agreement.
    /// </summary>
    public class MembershipInformation
    {
        public string MemberName { get; set; }

        public MembershipType MembershipType { get; set; }

        public string PlanName { get; set; }

        public string Status { get; set; }

        public DateTime? MemberSince { get; set; }

        public string HomeClub { get; set; }

        public AgreementInformation AgreementInformation { get; set; }

        /// <summary>
        /// What the member owes past its due date.
        /// </summary>
        public decimal PastDueBalance { get; set; }
    }

    /// <summary>
    /// The membership agreement: its number and suffix, and the fees it sets.
    /// </summary>
    public class AgreementInformation
    {
        public string AgreementNumber { get; set; }

        public string AgreementSuffix { get; set; }

        public decimal MonthlyFee { get; set; }

        public decimal AnnualFee { get; set; }
    }
}
