/*
 * Signed-out dashboard hero. UpdateHero stores the mobile call-to-action response and refreshes
 * the tile image from it, and GoToWorkouts later reads that stored item.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using FFImageLoading;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using static LORVINOR.Core.ApplicationConstants.Values;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Placements;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

public partial class DXHeroViewModelUnAuth : DXHeroViewModelBase
{
    public void UpdateHero(MobileCtaResponse heroItem)
    {
        HeroItemModel = heroItem;
        UpdateItemImage(heroItem);
    }

    protected override void GoToWorkouts()
    {
        if (HeroItemModel != null)
        {
            // Without a hero item no navigation happens. When one is set, the tab is chosen by its
            // ChallengeID.
            _navigationService.Push<DXWorkoutsViewModel, DXWorkoutsPage>(Create.New<DXWorkoutsViewModel>(), vm => vm.SelectedTab(HeroItemModel.ChallengeID));
        }

        // Tracking runs even when there is no hero item. The label joins the workouts text with
        // Title1, and falls back to YourDayPass when the item or its title is null.
        _commonServices.AppEventsService.TrackGAEvent(
            SectionAction(Sections.DailyIntention, LFY, TrackingScreenName)
            , Actions.Click, Editorial.Workouts + " " + (HeroItemModel?.Title1 ?? Editorial.YourDayPass),
            "Button");
    }
}
