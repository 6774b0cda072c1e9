/*
 * Loads the signed-in user's perks for the dashboard's featured section and appends them to Perks
 * as tiles, followed by one extra tile. The fetch continues off the UI thread because of
 * ConfigureAwait(false). Trimming the list and adding it happen inside InvokeOnMainDispatcher, so
 * Perks is changed on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Models.Perks;
using BradeNor;
using Realms;
using static LORVINOR.Forms.DX.Perks.Utils.PerkExtensions;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class FeaturedPerksSectionViewModel : DXFeaturedPerksSectionViewModelBase
    {
        private readonly IPerksService _perksService;
        private readonly IPerkMemberBehaviour _perkBehaviour;

        /// <summary>
        /// position of the Perks section on the screen.
        /// This index will be used in tracking to know which position the perk user interact with.
        /// </summary>
        private readonly int _positionOnScreen;

        private async Task LoadPerksAsync()
        {
            var perks = await _perksService.GetUserPerks(this, Source.IsEmpty()).ConfigureAwait(false);
            // Tiles get one-based indexes in the order the service returns them.
            var featuredPerks = perks.Select((p, i) => new PerkTileViewModel(this, p, i + 1)).ToList();

            SafeGuardHelper.InvokeOnMainDispatcher(() =>
            {
                if (featuredPerks.Count > 5)
                {
                    featuredPerks = featuredPerks.Take(5).ToList();
                }

                if (_perkBehaviour == null || !_perkBehaviour.IsResubscribeFlowAvailable)
                {
                    // When _perkBehaviour is null this test is false, so the starter branch runs.
                    // For example, 7 perks are cut to 5, then to 4, and a starter tile with Index
                    // 5 makes 5 tiles in all. Zero total perks with none fetched gives a single
                    // no-perks tile with Index 1.
                    if (_perkBehaviour?.TotalPerksCount == 0 && !featuredPerks.Any())
                    {
                        featuredPerks = new List<PerkTileViewModel>
                        {
                            new(this, OrderedPerk.CreateNoPerksAvailablePerk()){Index = 1}
                        };
                    }
                    else
                    {
                        featuredPerks = featuredPerks.Take(4).ToList();
                        featuredPerks.Add(new PerkTileViewModel(this, OrderedPerk.CreateStarterPerk()) { Index = 5 });
                    }
                }
                else
                {
                    // In the resubscribe flow up to 5 perks are kept and the resubscribe tile is
                    // added after them, giving up to 6 tiles.
                    featuredPerks.Add(new PerkTileViewModel(this, OrderedPerk.CreateResubscribePerk()) { Index = 5 });
                }

                Perks.AddRange(featuredPerks);
            });
        }
    }
}
