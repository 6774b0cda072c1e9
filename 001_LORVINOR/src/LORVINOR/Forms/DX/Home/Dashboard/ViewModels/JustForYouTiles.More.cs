using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.DX.ReferFriend;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouReferFriendSectionViewModel
{
    public JustForYouReferFriendSectionViewModel()
    {
        _commonServices = DependencyContainer.Resolve<ICommonServices>();
        _referAFriendChecker = DependencyContainer.Resolve<IReferAFriendCheckerService>();
    }

    /// <summary>
    /// A tap is tracked, then opens the referral page.
    /// </summary>
    protected override Task CommandHandler()
    {
        TrackReferFriendGA();
        return base.CommandHandler();
    }
}

public partial class JustForYouTutorialsSectionViewModel
{
    public JustForYouTutorialsSectionViewModel()
    {
        _commonServices = DependencyContainer.Resolve<ICommonServices>();
    }

    /// <summary>
    /// A tap is tracked, then opens the tutorials.
    /// </summary>
    protected override Task CommandHandler()
    {
        TrackTutorialsGA();
        return base.CommandHandler();
    }
}

public partial class JustForYouInboxSectionViewModel
{
    /// <summary>
    /// The inbox's tile: its icon follows the unread messages, and the section is told when it changes.
    /// </summary>
    public JustForYouInboxSectionViewModel(Action<JustForYouSectionItemViewModel> callback)
    {
        _commonServices = DependencyContainer.Resolve<ICommonServices>();
        _inboxService = DependencyContainer.Resolve<IAppInboxService>();
        _callback = callback;
        _inboxService.InboxStateChanged += OnAppInboxStateChanged;
    }

    /// <summary>
    /// A tap is tracked, then opens the inbox's messages.
    /// </summary>
    protected override Task CommandHandler()
    {
        TrackInboxGA();
        return Shell.Current.Navigation.PushAsync(DeeplinkService.Pages[IntentTypes.InboxMessages]());
    }

    public override void Cleanup() => _inboxService.InboxStateChanged -= OnAppInboxStateChanged;
}
