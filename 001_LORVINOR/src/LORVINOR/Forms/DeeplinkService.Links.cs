using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace LORVINOR.Forms;

public partial class DeeplinkService
{
    /// <summary>
    /// The page each intent type opens, for handlers that only declare their type.
    /// </summary>
    internal static readonly Dictionary<IntentTypes, Func<Page>> Pages = new()
    {
        { IntentTypes.DxPersonalDetails, () => new BradeNor.DX.PersonalDetails.Details.PersonalDetailsPage() },
        { IntentTypes.InboxMessages, () => new Messages.InboxMessagesPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<BradeNor.DX.Messages.Models.InboxMessagesViewModel>(MauiProgram.Services)
            } },
        { IntentTypes.PaymentInformation, () => new BradeNor.BillingInfo.Views.BillingInfoAndBalancePage() },
        { IntentTypes.UpgradePerk, () => new DX.Perks.Views.Landing.PerksPage() },
        { IntentTypes.BlackcardGuest, () => new DXBlackCardGuestPassListPage() },
        { IntentTypes.DayPass, () => new DX.DayPass.Views.DXDayPassInfoPage() },
        { IntentTypes.ReferAFriend, () => new DX.ReferFriend.Views.DXReferFriendPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<DX.ReferFriend.ViewModels.DXReferFriendViewModel>(MauiProgram.Services, "deeplink")
            } },
    };

    readonly List<BaseLinkHandler> _handlers = [new DXPersonalDetailsLinkHandler(), new InboxMessagesLinkHandler(), new PaymentInformationLinkHandler(),
        new ReferAFriendLinkHandler(), new HomePerksLinkHandler(), new BlackcardGuestLinkHandler(), new DayPassLinkHandler(),
        new FindAClubLinkHandler(), new UrlLinkHandler(), new MyJourneyLinkHandler(), new InformationalLibraryLinkHandler(),
        new TrackActivityLinkHandler(), new PFClassesLinkHandler(), new ExplorePFLinkHandler(),
        new ChooseClubLinkHandler(), new InClubJoinLinkHandler(), new LinkMemberLinkHandler(), new BCGInvitationLinkHandler(),
        new KeytagLinkHandler(), new ContactClubLinkHandler(), new WorkoutsLinkHandler(),
        new PFBlackCardPerksLinkHandler(), new UpgradeBundlesMembershipLinkHandler(), new UpgradePFPlusBundlesMembershipLinkHandler(),
        new OpenAppStoreLinkHandler(), new ExercisesLinkHandler(), new BradeNor.Services.DeepLinks.ProgramLinkHandler(),
        new CategoryWorkoutsLinkHandler(), new ClubTourLinkHandler(), new BradeNor.Services.DeepLinks.BillingTabLinkHandler()];

    /// <summary>
    /// The link's deeplink path (else its own path) names the intent type; a link of no type, or of a type
    /// no handler takes, is logged and ignored.
    /// </summary>
    async Task HandleLinkAsync(IReadOnlyDictionary<string, string> parameters)
    {
        parameters.TryGetValue("~referring_link", out var url);
        BradeNor.Settings.ParsedDeeplink = url;
        if (!parameters.TryGetValue(BaseBranchIOService.BranchProperty.DeeplinkPath, out var path))
            path = Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.AbsolutePath : null;
        var type = TypeOf(path);
        var handler = _linkHandlers.GetValueOrDefault(type);
        if (type == IntentTypes.None || handler is null || !await handler.HandleLink(new LinkIntent(url, null) { Type = type }))
            Log.Information("Deeplink not handled: {Url}", url);
    }

    /// <summary>
    /// The intent type a link's path names.
    /// </summary>
    internal static IntentTypes TypeOf(string path)
    {
        var name = LinkIntent.NameOf(path);
        // Intent types are named in words or with underscores (BC_GUEST_SELFSERVICE); a link's name has neither.
        return Enum.GetValues<IntentTypes>().FirstOrDefault(t => string.Equals(t.ToString().Replace("_", ""), name, StringComparison.OrdinalIgnoreCase));
    }

    LinkIntent _linkToHandle;

    /// <summary>
    /// Whether a handler takes the link's type; the link is then the one <see cref="HandleDeeplinkNow"/> hands it.
    /// </summary>
    bool TryHandleLinkIntent(LinkIntent link)
    {
        if (!_linkHandlers.ContainsKey(link.Type))
            return false;
        _linkToHandle = link;
        return true;
    }

    /// <summary>
    /// Hands the link kept by <see cref="TryHandleLinkIntent"/> to the handler of its type, once.
    /// </summary>
    void HandleDeeplinkNow()
    {
        var link = _linkToHandle;
        _linkToHandle = null;
        if (link is not null)
            _ = _linkHandlers[link.Type].HandleLink(link);
    }
}
