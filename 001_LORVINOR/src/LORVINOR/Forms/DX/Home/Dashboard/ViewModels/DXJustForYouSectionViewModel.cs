/*
 * Holds the four "just for you" tiles: refer a friend, tutorials, CTA and FF perk. Their
 * visibility events insert or remove each tile in the container at a position counted from the
 * tiles shown before it. Refresh and cleanup calls are forwarded to every tile.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FFImageLoading;
using MvvmHelpers.Commands;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Forms.Services;
using LORVINOR.Forms.DX.ReferFriend;
using BradeNor;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXJustForYouSectionViewModel : DXJustForYouSectionViewModelBase, IHomeSection
    {
        private List<JustForYouSectionItemViewModel> _items;
        
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a CTA, tutorial or refer-a-friend tile counts
        /// only when ShowTile is true, but an FF perk tile counts whenever its service is set.
        /// Example: all four services set and none shown gives 1.
        /// </summary>
        public int TileCount
        {
            get
            {
                int counter = 0;
                foreach (var tile in _items)
                {
                    if (tile.CTA != null && tile.ShowTile ||
                        tile.TutorialCard != null && tile.ShowTile ||
                        tile.ReferAFriend != null && tile.ShowTile ||
                        tile.FFPerk != null)
                        counter++;
                }
                return counter;
            }
        }

        private void VisibilityChanged(JustForYouSectionItemViewModel item)
        {
            if (item.ShowTile)
                InsertSection(item);
            else
                RemoveSection(item);
        }

        /// <summary>
        /// The insert position is the number of shown tiles before this one. Example: with tiles 0
        /// and 2 shown, inserting tile 3 gives position 2.
        /// </summary>
        private void InsertSection(JustForYouSectionItemViewModel item)
        {
            var index = _items.IndexOf(item);
            var shown = 0;
            for (int i = index-1; i >= 0; i--)
            {
                if (!_items[i].ShowTile)
                    continue;
                shown++;
            }
            this.NotificationContainer.AddSection(item, shown);
        }

        /// <summary>
        /// The list order fixes both the tile order and the positions InsertSection computes. Each
        /// tile's handlers capture that tile, and its rect changes report whether it is visible
        /// within the layout width.
        /// </summary>
        private void Init()
        {
            _items = new()
            {
                new JustForYouReferFriendSectionViewModel { ReferAFriend = new JustForYouReferAFriendFeaturedPopularHomeService(new ReferAFriendCheckerService(UserManager.Instance, FeatureAvailability), new ReferAFriendService(), ImageService.Instance, new FeaturedPopularService(), new PlatformUtils(), FeatureAvailability, UserManager.Instance, new NavigationService())},
                new JustForYouTutorialsSectionViewModel { TutorialCard = ModuleManager.Container.Resolve<ITutorialCardService>()},
                new JustForYouSectionItemViewModel { CTA = ModuleManager.Container.Resolve<IJustForYouService>()},
                new JustForYouSectionItemViewModel { FFPerk = ModuleManager.Container.Resolve<IFFPerkService>()},
            };
            _items.ForEach(x => x.VisibilityChanged += (_, __) => VisibilityChanged(x));
            _items.ForEach(x => x.RectChanged += (_, rect)=>Done(ScrollViewHelper.CalculateIsViewVisible(rect, x.BindingContext as View, !x.Cached, Layout.Width)));
        }

        public override void OnPageCleanup()
        {
            foreach (var item in _items)
            {
                item.OnPageCleanup(); 
            }
            
            base.OnPageCleanup();
        }

        /// <summary>
        /// Null entries are skipped, and each remaining tile refreshes itself.
        /// </summary>
        public void RefreshData()
        {
            foreach (var item in _items)
            {
                item?.RefreshData();
            }
        }
    }
}
