using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// What the backend offers the signed-in member: their call-to-action cards, by screen position.
    /// </summary>
    public class MemberInfo
    {
        public List<HomeCta> Ctas { get; set; } = [];

        /// <summary>
        /// The offers the member has to come back to a plan, by the plan's type name.
        /// </summary>
        public Dictionary<string, string> RenewalOffers { get; set; } = [];

        public DXCallToActionTemplateViewModel NewHeroCTA(int positionOnScreen) =>
            DXCallToActionTemplateViewModel.From(Ctas.FirstOrDefault(cta => cta.Hero && cta.Position == positionOnScreen));

        public DXCallToActionTemplateViewModel NewCTA(int positionOnScreen) =>
            DXCallToActionTemplateViewModel.From(Ctas.FirstOrDefault(cta => !cta.Hero && cta.Position == positionOnScreen));
    }
}
