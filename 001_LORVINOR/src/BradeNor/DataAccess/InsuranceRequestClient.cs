using LORVINOR.Core;

namespace BradeNor.DataAccess.Clients
{
    /// <summary>
    /// The insurer's checks of a member's cover, through the member backend.
    /// </summary>
    public static class InsuranceRequestClient
    {
        /// <summary>
        /// Whether the member has a second cover; null when the backend gives no answer.
        /// </summary>
        public static async Task<InsuranceEligibility> CheckSecondaryInsurance(string employerKey, string employerCode, string userIdentifier, string barcode)
        {
            var response = await DependencyContainer.Resolve<ApiClient>().PostAsync<InsuranceEligibility>("insurance/secondary-eligibility",
                new { employerKey, employerCode, userIdentifier, barcode });
            return response.HasValue ? response.Response : throw new HttpRequestException(response.ExtendedData);
        }
    }

    public class InsuranceEligibility
    {
        public PlanEligibility PlanEligibilityResponse { get; set; }
    }

    public class PlanEligibility
    {
        /// <summary>
        /// The second cover's account; none when there is no second cover.
        /// </summary>
        public object Account { get; set; }
    }

    /// <summary>
    /// The account being upgraded: the member, and the employer whose insurance covers them.
    /// </summary>
    public static class UpgradeAccount
    {
        static UserData Member => DependencyContainer.Resolve<IUserManager>().CurrentUserDetails;

        public static string UserIdentifier => Member?.AccountHolderKey;

        /// <summary>
        /// The employer's key and code; the app knows no employer of a member.
        /// </summary>
        public static string EmployerKey => null;

        public static string EmployerCode => null;

        /// <summary>
        /// Whether the member's plan is the premium plus one (Black Card Plus).
        /// </summary>
        public static bool IsCoverPlanPremiumPlus() => Member?.MembershipInformation?.MembershipType == LORVINOR.Forms.MembershipType.BlackCardPlus;

        /// <summary>
        /// The member's tier as analytics name it (its plan, in lower case).
        /// </summary>
        public static string GetPremiumTierStr() => Member?.MembershipInformation?.PlanName?.ToLowerInvariant();
    }
}
