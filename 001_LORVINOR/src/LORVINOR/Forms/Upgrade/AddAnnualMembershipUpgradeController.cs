using LORVINOR.Core;
using LORVINOR.Core.Models;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// Adds an annual membership to the member's: the upgrade offer, verified, under the guest pass's
    /// entry point.
    /// </summary>
    public class AddAnnualMembershipUpgradeController
    {
        const string EntryPoint = "guest_pass_add_annual";

        /// <summary>
        /// Success when the offer was opened for the membership; Incomplete when it could not be
        /// (without prorated offers the verified offer is the only one).
        /// </summary>
        public async Task<ResultType> InitAsync(UserMembership membership, bool skipProratedOffers)
        {
            if (membership is null)
                return ResultType.ValidationError;
            var opened = await BradeNor.DependencyContainer.Resolve<IMembershipUpgradeHandler>().TryToUpgradeVerifiedAsync(EntryPoint);
            return opened ? ResultType.Success : ResultType.Incomplete;
        }
    }
}
