/*
 * Just For You tile for tutorials. It is always visible and uses a fixed title, icon and
 * background image instead of values from a service. Its tracking sends a Just For You section
 * action built from the title and the screen name.
 */
using LG = LORVINOR.Forms.AppResources;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Labels;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using static LORVINOR.Core.ApplicationConstants.Values;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouTutorialsSectionViewModel :
    JustForYouSectionItemViewModel
{
    private BradeNor.ICommonServices _commonServices;

    /// <summary>
    /// Fixed to true, so no remote toggle can hide this tile.
    /// </summary>
    public override bool IsVisible => true;

    public override string Title => LG.TutorialsTitle;

    public override string LeftIcon => ResourceSharedImages.TutorialsIcon;

    public override string BackgroundImage => ResourceSharedImages.abstract_tile;

    private void TrackTutorialsGA()
    {
        _commonServices.AppEventsService.TrackGAEvent(
            SectionAction(JustForYou, LG.TutorialsTitle, TrackingScreenName));
    }
}
