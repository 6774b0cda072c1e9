/*
 * Just For You tile for referring a friend. It appears only when the EnableReferAFriendV2 remote
 * toggle is on and the checker reports that the user can refer, and both are read on every
 * IsVisible access. Tracking sends the section action with the referCodePopulated label and the
 * stored referral code.
 */
using LG = LORVINOR.Forms.AppResources;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Labels;
using static LORVINOR.Core.ApplicationConstants.Values.ApplicationRemoteConfigKeys;
using static LORVINOR.Core.ApplicationConstants.Values;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Forms.DX.ReferFriend;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouReferFriendSectionViewModel :
    JustForYouSectionItemViewModel
{
    private BradeNor.ICommonServices _commonServices;

    private IReferAFriendCheckerService _referAFriendChecker;

    private string _referAFriendCode;

    /// <summary>
    /// The toggle is checked first, so the checker is not asked while the toggle is off.
    /// </summary>
    public override bool IsVisible => AppRemoteConfigProvider.GetToggle(EnableReferAFriendV2) && _referAFriendChecker.CanReferFriend;

    public override string Title => LG.ReferAFriendTitle;
    public override string LeftIcon => LORVINOR.Core.ApplicationConstants.Values.ResourceSharedImages.ForYouReferralProgram;

    private void TrackReferFriendGA()
    {
        _commonServices.AppEventsService.TrackGAEvent(
            SectionAction(JustForYou, LG.ReferAFriendTitle, TrackingScreenName), referCodePopulated, _referAFriendCode);
    }
}
