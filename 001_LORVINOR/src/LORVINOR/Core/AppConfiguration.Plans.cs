/*
 * Builds the membership page's data from the configured plans.
 */
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.Enums;

namespace LORVINOR.Core
{
    public partial class AppConfiguration
    {
        /// <summary>
        /// Only "US" has a page layout; any other country gets no page details.
        /// </summary>
        static readonly Dictionary<string, MembershipPageConfigurationType> PageCountries = new() { ["US"] = MembershipPageConfigurationType.UnitedStates };

        /// <summary>
        /// Requires plans with a country found in PageCountries; then there is one entry of
        /// tab-and-benefits items, every amenity active and a null amenity list giving no benefits.
        /// Otherwise the dictionary is empty.
        /// </summary>
        public IReadOnlyDictionary<MembershipPageConfigurationType, List<MembershipPageItem>> MembershipPageDetails =>
            MembershipPlans is { country: { } country } plans && PageCountries.TryGetValue(country, out var type)
                ? new Dictionary<MembershipPageConfigurationType, List<MembershipPageItem>>
                {
                    [type] = plans.Items.Select(plan => new MembershipPageItem
                    {
                        Tab = new TabModel(plan),
                        BenefitList = (plan.amenities ?? []).Select(amenity => new BenefitModel { Name = amenity, IsActive = true }).ToList()
                    }).ToList()
                }
                : new Dictionary<MembershipPageConfigurationType, List<MembershipPageItem>>();

        /// <summary>
        /// Footnotes are numbered from 1 across all plans in order, so plans holding [a, b] and [c]
        /// give 1, 2 and 3, each number used as both id and label.
        /// </summary>
        public CommonMembershipPageDetails CommonMembershipPageDetails => new()
        {
            AmenitiesFootnotes = MembershipPlans.Items.SelectMany(plan => plan.footnote ?? [])
                .Select((footnote, i) => new LORVINOR.Forms.AmenityFootnoteItem((i + 1).ToString(), (i + 1).ToString(), footnote)).ToList()
        };
    }
}
