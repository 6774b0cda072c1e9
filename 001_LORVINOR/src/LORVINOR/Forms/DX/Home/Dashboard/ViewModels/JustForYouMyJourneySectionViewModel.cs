/*
 * Just For You tile for My Journey. It is shown only while the remote My Journey toggle is on and
 * has a fixed title and icon. Its tracking sends a Just For You section action built from the
 * title and the screen name.
 */
using LG = LORVINOR.Forms.AppResources;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouMyJourneySectionViewModel :
    JustForYouSectionItemViewModel
{
    private BradeNor.ICommonServices _commonServices;

    public override bool IsVisible => AppRemotePersonalizedConfigHelper.GetMyJourneyToggle();

    public override string Title => LG.MyJourneyTitle;

    public override string LeftIcon => LORVINOR.Core.ApplicationConstants.Values.ResourceSharedImages.ForYouJourney;

    private void TrackOpenMyJourneyGA()
    {
        _commonServices.AppEventsService.TrackGAEvent(
            LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.SectionAction(LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections.JustForYou, LG.MyJourneyTitle, TrackingScreenName));
    }
}
