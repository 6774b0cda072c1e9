/*
 * Just For You tile for the app inbox, kept hidden because IsVisible is fixed to false. It keeps
 * an unread message count, refreshed when the inbox state changes. That count picks the tile icon
 * and the analytics label, and the owner is told through the callback when it changes.
 */
using System;
using LORVINOR.Core;
using BradeNor;
using LG = LORVINOR.Forms.AppResources;
using static LORVINOR.Core.ApplicationConstants.Values;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouInboxSectionViewModel :
    JustForYouSectionItemViewModel
{
    private int _unreadMessageCount;

    private readonly ICommonServices _commonServices;
    private readonly IAppInboxService _inboxService;
    private readonly Action<JustForYouSectionItemViewModel> _callback;

    public override bool IsVisible => false;

    public override string Title => LG.JustForYouInboxTitle;

    public override string LeftIcon =>
        _unreadMessageCount < 1 ? ResourceSharedImages.ForYouMessages : ResourceSharedImages.ForYouMessagesNotif;

    private void OnAppInboxStateChanged(object sender, AppInboxStateChangedEventArgs e)
    {
        _ = Create.New<BradeNorObject>().CommonServices.SafeGuardHelper.InvokeOnMainDispatcher(async () =>
        {
            // On ISA devices the count comes from GetUnreadMessageCountCoreDataAsync, otherwise
            // from GetUnreadMessageCountAsync.
            var messagesCount = Device.IsISA ?
                await _inboxService.GetUnreadMessageCountCoreDataAsync() :
                await _inboxService.GetUnreadMessageCountAsync();

            // A null or unchanged count leaves the state alone and skips the callback.
            if (messagesCount is not null && _unreadMessageCount != messagesCount.Value)
            {
                _unreadMessageCount = messagesCount.Value;
                _callback(this);
            }
        });
    }

    private void TrackInboxGA()
    {
        var action = ApplicationConstants.Values.AnalyticValues.Events.SectionAction(
            ApplicationConstants.Values.AnalyticValues.Events.Sections.JustForYou,
            LG.JustForYouInboxTitle,
            TrackingScreenName);
        // The label is "unread_message" when the count is above zero and "read_message" otherwise.
        _commonServices.AppEventsService.TrackGAEvent(action, _unreadMessageCount > 0 ? "unread_message" : "read_message");
    }
}
