/*
 * Declares an empty perk tile subclass. It also fills the latest section's CTA templates by
 * copying the user's hero CTA for this position, once per location-independent URL.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Core.Constants;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public class ShowMorePerkTileViewModel : BasePerkTileViewModel
    {

    }
    public partial class DXTheLatestSectionViewModel : DXTheLatestSectionViewModelBase
    {
        private readonly IUserManager _userManager;
        private readonly int _positionOnScreen;

        protected override void Init()
        {
            var ctaTemplate = _userManager.CurrentUserInfo?.NewHeroCTA(this._positionOnScreen);

            // With no hero CTA for this position, all templates are removed.
            if (ctaTemplate == null)
            {
                CTATemplates.Clear();
                return;
            }

            var i = 0;
            foreach (var url in this._appConfiguration.LocationIndependentHeroUrls)
            {
                // Each template is a copy of the hero CTA whose position and URL are replaced.
                var template = ctaTemplate with
                {
                    PositionOnScreen = this._positionOnScreen,
                    Url = url
                };

                // Existing entries are overwritten in place and missing ones are appended.
                // Example: with 3 templates and 2 URLs, the first two are replaced and the third
                // remains.
                if (i > this.CTATemplates.Count - 1)
                    this.CTATemplates.Add(template);
                else
                    this.CTATemplates[i] = template;
                i++;
            }
        }
    }
}
