using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

/// <summary>
/// The plans the club sells, loaded from the backend once the club is: a header, one row per plan,
/// the comparison of its two tiers and the questions.
/// </summary>
public partial class DXMembershipsViewModel
{
    private readonly IBuildingOffersProvider _buildingOffersProvider;
    private readonly HapticClick _hapticFeedback = new();

    public DXMembershipsViewModel(IServiceProvider services) : this()
    {
        _amenitiesService = services.GetRequiredService<IAmenitiesService>();
        _joinHelper = services.GetRequiredService<IInClubJoinHelper>();
        _appConfiguration = services.GetRequiredService<IAppConfiguration>();
        _keyboardHelperService = services.GetRequiredService<IKeyboardHelperService>();
        _buildingOffersProvider = services.GetRequiredService<IBuildingOffersProvider>();
        _offersOrder = [];
        _FAQItemsDefault = [];
        _cachedOffers = [];
        SubmitPromoCodeCommand = new Command(SubmitPromoCodeHandler);
        RemovePromoCodeCommand = new Command(RemovePromoCodeHandler);
        EnterPromoCodeCommand = new Command(EnterPromoCodeHandler);
        CloseKeyboardCommand = new Command(CloseKeyboard);
        FAQExpandedCommand = new Command<MembershipFAQItemViewModel>(FAQExpandedHandler);
        SeeDetailsCommand = new Command(SeeDetailsHandler);
        FirstItemChangedCommand = new Command(FirstItemChangedHandler);
        ChangeClubCommand = new Command(ChangeClub);
    }

    /// <summary>
    /// Set while the page is away, so a finished comparison does not scroll a page no one sees.
    /// </summary>
    public LifecycleState CurrentState { get; private set; }

    /// <summary>
    /// Completed when the member's plan changed while comparing.
    /// </summary>
    public TaskCompletionSource<bool> MembershipChanged { get; set; }

    /// <summary>
    /// The part of the list's height a requested scroll stops short of.
    /// </summary>
    public double ScrollPortion { get; set; }

    public string DistanceToClub { get; private set; }

    public override void PageDisappearing()
    {
        base.PageDisappearing();
        CurrentState = LifecycleState.Disappeared;
    }

    protected override Task OnClubLoaded(BffExtendedClub club) => LoadOffersAsync();

    private async Task LoadOffersAsync()
    {
        IsBusy = true;
        var offers = await _buildingOffersProvider.GetAllOffersWithRemovalStatus(await GetQueryParameters());
        IsBusy = false;
        offers.IsSuccess(onSuccess: x =>
        {
            var payload = x.payLoad.OrderByDescending(offer => (int)offer.EMGOVERRIDE).ToList();
            _cachedOffers = new ObservableCollection<BffMultipleOffer>(payload);
            RefreshOffers(payload);
            var cards = _items.SelectMany(i => i.PlanViewModels).ToList();
            if (cards.Count == 0)
                return;
            SelectPlanToCompareStorage.Instance.Left = cards.FirstOrDefault(c => !c.IsBlackCard) ?? cards[0];
            SelectPlanToCompareStorage.Instance.Right = cards.FirstOrDefault(c => c.IsBlackCard) ?? cards[0];
            SelectPlanToCompareStorage.Instance.Selected = this;
            AddCompareItem(payload);
            _compareMembershipPlans = _items.OfType<DXCompareMembershipPlans>().FirstOrDefault();
        }, onNoNetwork: NoNetworkHandler, defaultFailureHandler: m => _ = DialogService.ShowAlertAsync(BradeNor.Resources.Strings.General_ErrorOccurredTitle, m, BradeNor.Resources.Strings.General_OkText, false, null));
    }

    private Task<OffersQueryParameters> GetQueryParameters() => Task.FromResult(new OffersQueryParameters { CLUBID = Club.Id });

    private void NoNetworkHandler() =>
        _ = DialogService.ShowAlertAsync(BradeNor.Resources.Strings.General_ErrorOccurredTitle, BradeNor.Resources.Strings.General_ErrorOccurredDescription, BradeNor.Resources.Strings.General_OkText, false, null);

    private void ForceRefresh() => _ = RunSafeAsyncTask(LoadOffersAsync);

    private void TrackHeaderChange(string header) =>
        TrackEvent(AnalyticsEvent.Tap, new Dictionary<string, string> { ["click_text"] = header });

    private void ChangeClub() =>
        _ = Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.ChangeClub));

    private bool SetPropertyAndTrack<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);

    /// <summary>
    /// The tap the device gives when an entry is refused.
    /// </summary>
    private class HapticClick
    {
        public void Perform() => HapticFeedback.Default.Perform(HapticFeedbackType.Click);
    }

    private void CloseKeyboardHandler() => _ = _keyboardHelperService.HideKeyboardAsync();
}

/// <summary>
/// Where a page is in its life.
/// </summary>
public enum LifecycleState
{
    Appeared,
    Disappeared
}

/// <summary>
/// The two plans the comparison sets side by side, and the plans page that asked for it.
/// </summary>
public class SelectPlanToCompareStorage
{
    public static SelectPlanToCompareStorage Instance { get; } = new();

    public DXMembershipPlanViewModel Left { get; set; }
    public DXMembershipPlanViewModel Right { get; set; }
    public DXMembershipsViewModel Selected { get; set; }
    public TaskCompletionSource<bool> MembershipChanged { get; set; }
}

/// <summary>
/// The header row of the plans list: the club's marks and its change-club link.
/// </summary>
public class DXMembershipsHeaderViewModel(IAmenitiesService amenitiesService, IInClubJoinHelper joinHelper, Action forceRefresh, Action<string> trackHeaderChange, Action changeClub, Action<ScrollToPlan> scrollTo, INavigation navigation, bool hasBestValue, bool hasNoCommit, bool hasPromo) : DXMembershipPlanViewModel
{
    public HeaderImages Images { get; } = new();
    public ICommand ChangeClubCommand { get; } = new Command(changeClub);

    public class HeaderImages
    {
        public Color BackgroundColor { get; set; } = Colors.Black;
    }
}

/// <summary>
/// One row of the plans list holding the card of one plan; joining opens the plan's web checkout.
/// </summary>
public class DXMembershipOfferViewModel(IInClubJoinHelper joinHelper, BffMultipleOffer offer, INavigation navigation, Action forceRefresh, Action<ScrollToPlan> doScrollToPlan)
    : DXMembershipPlanViewModel(offer, (o, isPromo) => OpenWebCheckout(navigation, o))
{
    /// <summary>
    /// Opens the member site's checkout of the plan.
    /// </summary>
    static Task OpenWebCheckout(INavigation navigation, BffMultipleOffer offer) =>
        navigation.PushAsync(new WebCheckoutPage(new WebCheckoutParams { JoinURL = new Uri(new Uri(MagentaConstant.JoinUrl), offer.JoinUrl).ToString() }, false, null, new AnalyticsProperties()));

    public ICommand SeeDetailsCommand { get; init; }
    public string OfferClassName { get; init; }
    public string OfferClassType { get; init; }
    public string DistanceToClub { get; init; }
    public string PromoCode { get; init; }
}

/// <summary>
/// The questions row closing the plans list.
/// </summary>
public class DXMembershipsFAQViewModel(List<MembershipFAQItemViewModel> faqItemsDefault, ICommand selectPlanCommand, Action<ScrollToPlan> scrollTo, ICommand faqExpandedCommand, List<MembershipFAQItemViewModel> faqItems, INavigation navigation) : DXMembershipPlanViewModel
{
}

/// <summary>
/// A list view's state that drives its scrolling.
/// </summary>
public interface IListViewManagerModel
{
    ScrollTweenListView ListView { get; }
}

/// <summary>
/// The state of the plans list: its view.
/// </summary>
public class ListViewState(ScrollTweenListView listView) : IListViewManagerModel
{
    public ScrollTweenListView ListView => listView;
}

/// <summary>
/// A list that scrolls to an item as one animation, which a new request stops.
/// </summary>
public class ScrollTweenListView : CollectionView
{
    int _target;

    public ScrollTweenListView StopScrollTween()
    {
        this.AbortAnimation(nameof(ScrollTweenListView));
        return this;
    }

    public ScrollTweenListView ScrollTo(int groupIndex, int index)
    {
        _target = index;
        return this;
    }

    public void StartScrollTween(TimeSpan duration) =>
        ScrollTo(_target, -1, ScrollToPosition.Start, duration > TimeSpan.Zero);
}
