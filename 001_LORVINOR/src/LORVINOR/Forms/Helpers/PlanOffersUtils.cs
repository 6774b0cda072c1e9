using System.Collections.ObjectModel;
using LORVINOR.Core;

namespace LORVINOR.Forms.Helpers
{
    /// <summary>
    /// The offers that go with the plans the app shows.
    /// </summary>
    public interface IPlanOffersUtils
    {
        /// <summary>
        /// The offers, from what the app has of the signed-in member.
        /// </summary>
        PlanOffersInfo GetPlanOffersInfoFromData();
    }

    public class PlanOffersInfo
    {
        /// <summary>
        /// The member's offer to come back to a plan, by the plan's type.
        /// </summary>
        public Dictionary<MembershipType, string> RenewalPlanOfferInfo { get; } = new();
    }

    public class PlanOffersUtils(IUserManager userManager) : IPlanOffersUtils
    {
        /// <summary>
        /// The renewal offers the member's info holds; an offer for a type of no plan is left out.
        /// </summary>
        public PlanOffersInfo GetPlanOffersInfoFromData()
        {
            var info = new PlanOffersInfo();
            foreach (var (type, offer) in userManager.CurrentUserInfo?.RenewalOffers ?? [])
                if (Enum.TryParse<MembershipType>(type, true, out var membershipType))
                    info.RenewalPlanOfferInfo[membershipType] = offer;
            return info;
        }
    }

    public static class MembershipPlanExtensions
    {
        /// <summary>
        /// The plan type's name as analytics name its page: its words apart (BlackCard: "Black Card").
        /// </summary>
        public static string GetAnalyticsPageName(this MembershipType membershipType) =>
            string.Concat(membershipType.ToString().Select((c, i) => i > 0 && char.IsUpper(c) ? $" {c}" : c.ToString()));

        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}
