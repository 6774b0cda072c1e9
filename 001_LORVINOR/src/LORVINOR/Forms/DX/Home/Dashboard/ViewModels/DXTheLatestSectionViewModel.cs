using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Services.Interfaces;
using LORVINOR.Forms.Constants;
using LORVINOR.Forms.DX.Home.Models;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Forms.DX.Perks;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.UIModels;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public class ShowMorePerkTileViewModel : BasePerkTileViewModel
    {

    }
    public class DXTheLatestSectionViewModel : DXTheLatestSectionViewModelBase
    {
        private readonly IUserManager _userManager;
        private readonly int _positionOnScreen;

        /// <summary>
        /// With no hero CTA at this position, every template is removed. Otherwise there is one
        /// template per location-independent hero URL.
        /// </summary>
        protected override void Init()
        {
            var ctaTemplate = _userManager.CurrentUserInfo?.NewHeroCTA(this._positionOnScreen);

            if (ctaTemplate == null)
            {
                Templates.Clear();
                return;
            }

            var i = 0;
            foreach (var url in this._appConfiguration.LocationIndependentHeroUrls)
            {
                var template = ctaTemplate with
                {
                    PositionOnScreen = this._positionOnScreen,
                    Url = url
                };

                // Templates are updated in place or added at the end, and never removed, so
                // entries beyond the URL count from an earlier, longer run are kept.
                if (i > this.Templates.Count - 1)
                    this.Templates.Add(template);
                else
                    this.Templates[i] = template;
                i++;
            }
        }
    }
}
