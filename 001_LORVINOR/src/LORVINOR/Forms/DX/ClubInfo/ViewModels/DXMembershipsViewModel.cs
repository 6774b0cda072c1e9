/*
 * Backs a membership-plans screen with one list of items: a header, one offer item per fetched
 * offer, an FAQ item and, on some paths, a plan-compare item. Submitting a promo code fetches
 * offers again with that code and rebuilds the list, while removing the code or a failed submit
 * rebuilds it from _cachedOffers. Tab state lives in _compareMembershipPlans: SetSelectedTab
 * forwards the chosen plan to it and raises the three selected flags, and ScrollTo moves the list
 * to the first item whose plans match that tab. The list view is reached by casting
 * _offersListState to IListViewManagerModel, so OffersListState must be set before ScrollTo or
 * FirstItemChangedHandler runs.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using static LORVINOR.Forms.DX.DXAppStyle;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXMembershipsViewModel() :
    DXClubViewModelBase
{
    #region Private Fields
    /// <summary>
    /// Cast to IListViewManagerModel wherever the code needs the list view, both for scrolling and
    /// for the background colour.
    /// </summary>
    private ListViewState _offersListState;
    private readonly IKeyboardHelperService _keyboardHelperService;
    private readonly IAmenitiesService _amenitiesService;
    private readonly IInClubJoinHelper _joinHelper;
    private readonly ICoarseLocationPermission _coarseLocationPermission;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IAppConfiguration _appConfiguration;
    private readonly IDeviceService _deviceService;

    private string _promoCode;
    private ICommand _scrollToItemCommand;
    private ICommand _jumpToItemCommand;
    private ICommand _scrollToTopCommand;
    private ICommand _focusPromoCodeCommand;
    private ICommand _unFocusPromoCodeCommand;
    private bool _isEntryFocused;
    private string _promoCodeAppliedText;
    private SmartObservableCollection<DXMembershipPlanViewModel> _items;
    private EntryState _promoState;
    private bool _isPlansVisible;
    /// <summary>
    /// Holds every FAQ entry and is handed to the FAQ item on each rebuild, while
    /// FAQExpandedHandler works on a copy of it.
    /// </summary>
    private readonly List<MembershipFAQItemViewModel> _FAQItemsDefault;
    private DXCompareMembershipPlans _compareMembershipPlans;
    /// <summary>
    /// The offer set restored when a promo code is removed or fails; removal also deletes the promo
    /// perk offers from it.
    /// </summary>
    private ObservableCollection<BffMultipleOffer> _cachedOffers;
    private bool _bcUpsellShown;
    private int _blackCardTabColumn;
    private int _classicTabColumn;
    /// <summary>
    /// Only checked for the presence of the BESTVALUE, NOCOMMIT and PROMOTIONAL labels when the
    /// header item is built.
    /// </summary>
    private readonly List<OfferHeaderLabel?> _offersOrder;
    private ScrollToPlan _selectedTab;
    private List<MembershipFAQItemViewModel> _faqItems;
    #endregion

    #region Public Properties
    public DXCompareMembershipPlans CompareMembershipPlans
    {
        set => SetPropertyAndTrack(ref _compareMembershipPlans, value);
    }
    public ListViewState OffersListState
    {
        set => SetPropertyAndTrack(ref _offersListState, value);
    }
    public string PromoCode
    {
        get => _promoCode;
        set => SetPropertyAndTrack(ref _promoCode, value);
    }
    public bool IsEntryFocused
    {
        set => SetPropertyAndTrack(ref _isEntryFocused, value);
    }
    /// <summary>
    /// Empty while the entry is focused or the code is blank, otherwise the localised hint. Because
    /// this value is computed, the override below raises it whenever either input changes.
    /// </summary>
    public string PromoCodeRightText =>
        _isEntryFocused || string.IsNullOrWhiteSpace(_promoCode) ? string.Empty : _appConfiguration.Culture.Localise("Benefits_PromoCode_UseLowerCase");

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Code that writes _isEntryFocused directly skips this path, which is why CloseKeyboard
        // raises IsEntryFocused itself.
        if (propertyName is nameof(IsEntryFocused) or nameof(PromoCode))
            OnPropertyChanged(nameof(PromoCodeRightText));
    }

    #region Commands
    public ICommand SubmitPromoCodeCommand { get; }
    public ICommand CloseKeyboardCommand { get; }
    public ICommand FAQExpandedCommand { get; }
    public ICommand RemovePromoCodeCommand { get; }
    public ICommand ChangeClubCommand { get; }
    public ICommand OpenClubDetailsCommand { get; }
    public ICommand PromoCommand { get; }
    #endregion

    /// <summary>
    /// Clears the entry state, drops the cached offers whose PERKEVENTID is the app promo perk id,
    /// and rebuilds the list from what remains in the cache.
    /// </summary>
    private void RemovePromoCodeHandler()
    {
        _isEntryFocused = false;
        PromoCodeAppliedText = "";
        PromoCode = "";
        _cachedOffers.RemoveAll(o => o.PERKEVENTID == BradeNorApp.APP_PROMO_CODE_PERK_EVENT_ID);
        RefreshOffers(_cachedOffers.ToList());
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Write-only: updates the compare item's selection first, then scrolls the list to the
    /// matching plan.
    /// </summary>
    public ScrollToPlan SelectedTab
    {
        set
        {
            SetSelectedTab(value);
            ScrollTo(value);
        }
    }
    /// <summary>
    /// &amp;&amp; binds tighter than ?:, so the test is (IsClassicEnabled &amp;&amp; compare item
    /// present). The flag is false when there is no compare item, and otherwise is the inverse of
    /// IsClassicDisabled.
    /// </summary>
    public bool ClassicSelected => IsClassicEnabled && _compareMembershipPlans is DXCompareMembershipPlans ? !_compareMembershipPlans.IsClassicDisabled : false;
    public bool BlackCardSelected => IsBlackCardEnabled && _compareMembershipPlans is DXCompareMembershipPlans ? !_compareMembershipPlans.IsBlackCardDisabled : false;
    public bool CompareSelected => IsClassicEnabled && IsBlackCardEnabled && _compareMembershipPlans is DXCompareMembershipPlans ? _compareMembershipPlans.IsCompareDisabled : false; //The compare selected should only be true if both classic and blackcard is avilable and the compare is disabled.
    /// <summary>
    /// The type test also serves as the null check, so this is false until a compare item exists.
    /// </summary>
    public bool IsBlackCardEnabled => _compareMembershipPlans is DXCompareMembershipPlans ? _compareMembershipPlans.IsBlackCardEnabled : false;
    public bool IsClassicEnabled => _compareMembershipPlans is DXCompareMembershipPlans ? _compareMembershipPlans.IsClassicEnabled : false;
    public int ClassicTabColumn
    {
        set => SetPropertyAndTrack(ref _classicTabColumn, value);
    }
    public int BlackCardTabColumn
    {
        set => SetPropertyAndTrack(ref _blackCardTabColumn, value);
    }

    public List<MembershipFAQItemViewModel> FAQItems
    {
        set => SetPropertyAndTrack(ref _faqItems, value);
    }
    public bool IsPlansVisible
    {
        set => SetPropertyAndTrack(ref _isPlansVisible, value);
    }
    protected override ScreenToApply AnnouncementScreen => ScreenToApply.DXMemberships;

    private void RemoveEmptyEntries(List<MembershipFAQItemViewModel> faqItemsDefault)
    {
        faqItemsDefault.RemoveAll(x => String.IsNullOrEmpty(x.Header));
    }
    /// <summary>
    /// A null item is ignored. The copied list holds the same item objects, so collapsing them also
    /// collapses the entries in _FAQItemsDefault. For example, with defaults [A, B, C], expanding B
    /// gives [B, A, C] with A and C collapsed.
    /// </summary>
    private void FAQExpandedHandler(MembershipFAQItemViewModel expandedItem)
    {
        if (expandedItem is not null)
        {
            var faqAllItems = _FAQItemsDefault.ToList();

            // This removes the item from a copy only, so _FAQItemsDefault keeps every entry.
            faqAllItems.RemoveAll(item => item == expandedItem);
            var expandedFAQItems = faqAllItems.ToList().Select(item =>
            {
                item.IsExpanded = false;
                return item;
            }).ToList();

            expandedFAQItems.Insert(0, expandedItem);
            SetPropertyAndTrack(ref _faqItems, expandedFAQItems, nameof(FAQItems));
        }
    }

    /// <summary>
    /// Runs on the main thread. It stops any running tween, then finds the first item with a
    /// matching plan: Classic means non-black and non-promo, BlackCard means black and non-promo,
    /// Promo means any promo offer, and any other value matches nothing. When nothing matches,
    /// IndexOf gives null and no scroll happens.
    /// </summary>
    public void ScrollTo(ScrollToPlan plan)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            ((IListViewManagerModel)_offersListState).ListView.StopScrollTween();
            var planIndex = _items.IndexOf(x =>
            {
                if (plan == ScrollToPlan.Classic)
                    return x.PlanViewModels.Any(y => !y.IsBlackCard && !y.IsPromoOffer);
                if (plan == ScrollToPlan.BlackCard)
                    return x.PlanViewModels.Any(y => y.IsBlackCard && !y.IsPromoOffer);
                if (plan == ScrollToPlan.Promo)
                    return x.PlanViewModels.Any(y => y.IsPromoOffer);
                return false;
            });
            if (planIndex is not null)
                ((IListViewManagerModel)_offersListState).ListView.StopScrollTween().ScrollTo(0, planIndex.Value + 4).StartScrollTween(TimeSpan.FromSeconds(2));

        });
    }
    /// <summary>
    /// Replaces Items with a new collection on every call, adding the header, then the offers in
    /// the given order, then the FAQ item. The compare item is never added here, so callers that
    /// need it call AddCompareItem afterwards.
    /// </summary>
    private void RefreshOffers(List<BffMultipleOffer> fetchedOffers, bool isPromoOffer = false, string promocode = null)
    {

        // Assigning through the property makes _items refer to the new collection before the Add
        // calls below.
        Items = new SmartObservableCollection<DXMembershipPlanViewModel>();

        int classicColumnCount = fetchedOffers.Count(x => x.DIGITALEXPERIENCE == DigitalExperience.CLASSIC), blackCardColumnCount = fetchedOffers.Count(x => x.DIGITALEXPERIENCE == DigitalExperience.BLACK);

        _items.Add(new DXMembershipsHeaderViewModel(_amenitiesService, _joinHelper, ForceRefresh, TrackHeaderChange, ChangeClub, ScrollTo, Navigation, _offersOrder.Any(o => o == OfferHeaderLabel.BESTVALUE), _offersOrder.Any(o => o == OfferHeaderLabel.NOCOMMIT), _offersOrder.Any(o => o == OfferHeaderLabel.PROMOTIONAL)));
        // Every offer built in one call gets the same IsPromoOffer and PromoCode. OfferClassName
        // falls back to CLASS when ENDPOINTCLASSNAME is null.
        fetchedOffers.ForEach(x => _items.Add(new DXMembershipOfferViewModel(_joinHelper, x, Navigation, ForceRefresh, ScrollTo) { IsPromoOffer = isPromoOffer, SeeDetailsCommand = SeeDetailsCommand, OfferClassName = x.ENDPOINTCLASSNAME ?? x.CLASS, OfferClassType = x.CLASS, DistanceToClub = DistanceToClub, PromoCode = promocode }));
        _items.Add(new DXMembershipsFAQViewModel(_FAQItemsDefault, SelectPlanCommand, ScrollTo, FAQExpandedCommand, _faqItems, Navigation));
        // Tab columns and IsPlansVisible change only when both kinds are present, so 2 classic
        // offers and 1 black offer give columns 2 and 1. With only one kind, the earlier values
        // stay as they were.
        if (fetchedOffers.Any() && classicColumnCount is not 0 && blackCardColumnCount is not 0)
        {
            ClassicTabColumn = classicColumnCount;
            BlackCardTabColumn = blackCardColumnCount;
            IsPlansVisible = true;
        }
    }

    /// <summary>
    /// Picks BLACK if any black offer exists, otherwise CLASSIC if any classic offer exists. A
    /// BLACK compare item goes at index 1, right after the header, and a CLASSIC one is appended
    /// after the FAQ. This needs RefreshOffers to have run first and at least one classic or black
    /// offer, because .Value on a null type throws.
    /// </summary>
    private void AddCompareItem(List<BffMultipleOffer> fetchedOffers)
    {
        var classicOffer = fetchedOffers.FirstOrDefault(o => o.DIGITALEXPERIENCE == DigitalExperience.CLASSIC);
        var blackCardOffer = fetchedOffers.FirstOrDefault(o => o.DIGITALEXPERIENCE == DigitalExperience.BLACK);

        LORVINOR.Models.DTO.PFX.MobileService.DigitalExperience? blackcardToCompareType = blackCardOffer is not null
            ? LORVINOR.Models.DTO.PFX.MobileService.DigitalExperience.BLACK
            : classicOffer is not null ? LORVINOR.Models.DTO.PFX.MobileService.DigitalExperience.CLASSIC : null;

        var compareItem = new DXCompareMembershipPlans(_amenitiesService, _appConfiguration, ScrollTo, blackcardToCompareType!.Value);

        if (blackcardToCompareType == LORVINOR.Models.DTO.PFX.MobileService.DigitalExperience.CLASSIC)
            _items.Add(compareItem);
        else if (blackcardToCompareType == LORVINOR.Models.DTO.PFX.MobileService.DigitalExperience.BLACK)
            _items.Insert(1, compareItem);
    }

    /// <summary>
    /// A blank code only sets the error state and never fetches. Otherwise the code is added to the
    /// query parameters. A non-empty result rebuilds the list as promo offers and marks Success,
    /// while an empty result or a failure marks Error and restores the cached offers plus the
    /// compare item. IsBusy is cleared after the try whether or not an exception was thrown.
    /// </summary>
    private async void SubmitPromoCodeHandler()
    {
        PromoState = EntryState.None;
        _isEntryFocused = false;
        if (string.IsNullOrWhiteSpace(_promoCode))
        {
            SetErrorStates();
            return;
        }

        IsBusy = true;
        try
        {
            var queryParams = await GetQueryParameters();
            queryParams.PROMOCODE = _promoCode;
            var offers = await _buildingOffersProvider.GetAllOffersWithRemovalStatus(queryParams);

            offers.IsSuccess(onSuccess: x =>
            {

                // OrderByDescending is stable, so offers with equal EMGOVERRIDE keep the order the
                // server returned.
                var payload = x.payLoad.OrderByDescending(offer => (int)offer.EMGOVERRIDE).ToList();

                if (payload.Any())
                {
                    // The promo flag passed to every offer is true only when at least one returned
                    // offer is BLACK.
                    bool isPromoOffer = payload.Any(y => ((DigitalExperience)y.DIGITALEXPERIENCE) == DigitalExperience.BLACK);
                    RefreshOffers([.. payload], isPromoOffer, _promoCode);
                    PromoCodeAppliedText = string.Format($"{_appConfiguration.Culture.Localise("PromoCode_Applied")} \"{_promoCode}\"");
                    PromoState = EntryState.Success;
                }
                else
                {
                    PromoState = EntryState.Error;
                    RefreshOffers(_cachedOffers.ToList());
                    AddCompareItem(_cachedOffers.ToList());
                }


            }, onNoNetwork: NoNetworkHandler, defaultFailureHandler: m =>
            {
                PromoState = EntryState.Error;
                RefreshOffers(_cachedOffers.ToList());
                AddCompareItem(_cachedOffers.ToList());
            });
        }
        catch (Exception ex)
        {

        }
        IsBusy = false;
    }

    /// <summary>
    /// Reached from SubmitPromoCodeHandler right after PromoState is set to None, so _promoState is
    /// not Progress there and IsBusy becomes false. Clearing PromoCode also raises
    /// PromoCodeRightText.
    /// </summary>
    private void SetErrorStates()
    {
        _hapticFeedback.Perform();
        IsBusy = _promoState == EntryState.Progress;
        PromoState = EntryState.Error;
        PromoCode = "";
    }

    public ICommand ScrollToItemCommand
    {
        set => SetPropertyAndTrack(ref _scrollToItemCommand, value);
    }

    public ICommand JumpToItemCommand
    {
        set => SetPropertyAndTrack(ref _jumpToItemCommand, value);
    }

    public ICommand ScrollToTopCommand
    {
        set => SetPropertyAndTrack(ref _scrollToTopCommand, value);
    }

    public ICommand FocusPromoCodeCommand
    {
        set => SetPropertyAndTrack(ref _focusPromoCodeCommand, value);
    }

    public ICommand UnFocusPromoCodeCommand
    {
        set => SetPropertyAndTrack(ref _unFocusPromoCodeCommand, value);
    }
    public ICommand EnterPromoCodeCommand { get; }
    public ICommand SeeDetailsCommand { get; }
    /// <summary>
    /// Acts only on string parameters. Black opens the sheet on tab 0 and Classic on tab 1, each
    /// with its own analytics event, while Promo opens the default sheet with no event and any
    /// other string does nothing. TaskScheduler.FromCurrentSynchronizationContext throws
    /// InvalidOperationException when the caller has no synchronization context.
    /// </summary>
    private void SeeDetailsHandler(object obj)
    {
        if (obj is string offer)
            _ = Task.Factory.StartNew(async () =>
            {
                if (offer == MembershipPlanType.Black)
                {
                    var blackDetails = new LORVINOR.Forms.DX.Membership.DXBenefitDetailFilterSheet(_appConfiguration, tabInitiallySelected: 0);
                    await Navigation.PushAsync(blackDetails, Plugin.Maui.Apptentive.Apptentive.Event.DXMembershipPlansBlackBenefitsViewed);
                }
                else if (offer == MembershipPlanType.Classic)
                {
                    var classicDetails = new LORVINOR.Forms.DX.Membership.DXBenefitDetailFilterSheet(_appConfiguration, tabInitiallySelected: 1);
                    await Navigation.PushAsync(classicDetails, Plugin.Maui.Apptentive.Apptentive.Event.DXMembershipPlansClassicBenefitsViewed);
                }
                else if (offer == MembershipPlanType.Promo)
                {
                    var promotionSheet = new LORVINOR.Forms.DX.Membership.DXBenefitDetailFilterSheet(_appConfiguration);
                    await Navigation.PushAsync(promotionSheet);
                }

            }, default, TaskCreationOptions.None, scheduler: TaskScheduler.FromCurrentSynchronizationContext());
    }

    private void EnterPromoCodeHandler() => TrackEvent(AnalyticsEvent.MembershipPlansDidPromoCode);

    public EntryState PromoState
    {
        get => _promoState;
        set => SetPropertyAndTrack(ref _promoState, value);
    }
    public ICommand FirstItemChangedCommand { get; }
    /// <summary>
    /// Items that are not plan view models are ignored, and _compareMembershipPlans must already be
    /// set. BlackCard is selected only when the top item holds a non-promo black plan, so the
    /// header and FAQ items select Classic.
    /// </summary>
    private void FirstItemChangedHandler(object firstItem)
    {
        if (firstItem is DXMembershipPlanViewModel firstMembershipPlan)
        {
            _compareMembershipPlans.IsScrolledToOffer = firstMembershipPlan.PlanViewModels.Any(o => o is DXMembershipOfferViewModel);
            SetSelectedTab(firstMembershipPlan.PlanViewModels.Any(o => o.IsBlackCard && !o.IsPromoOffer) ? ScrollToPlan.BlackCard : ScrollToPlan.Classic);
            // The header's image background is used only in dark theme with the header on top;
            // every other case uses the border colour.
            if (_appConfiguration.IsDarkTheme && firstMembershipPlan is DXMembershipsHeaderViewModel headerModel)
                ((IListViewManagerModel)_offersListState).ListView.BackgroundColor = headerModel.Images.BackgroundColor;
            else
                ((IListViewManagerModel)_offersListState).ListView.BackgroundColor = Color.FromArgb(AppColors.Border);
        }
    }
    /// <summary>
    /// Does nothing until a compare item exists. Otherwise the three flags are raised so bindings
    /// read them again after the selection changes.
    /// </summary>
    public void SetSelectedTab(ScrollToPlan plan)
    {
        if (_compareMembershipPlans == null)

            return;

        _compareMembershipPlans?.SetSelectedPlan(plan);
        OnPropertyChanged(nameof(ClassicSelected));
        OnPropertyChanged(nameof(BlackCardSelected));
        OnPropertyChanged(nameof(CompareSelected));
    }
    /// <summary>
    /// The field is written directly, so IsEntryFocused is raised by hand, and through the override
    /// that also raises PromoCodeRightText.
    /// </summary>
    private void CloseKeyboard()
    {
        CloseKeyboardHandler();
        _isEntryFocused = false;
        OnPropertyChanged(nameof(IsEntryFocused));
    }

    public SmartObservableCollection<DXMembershipPlanViewModel> Items
    {
        get => _items;
        set => SetPropertyAndTrack(ref _items, value);
    }

    public ICommand SelectPlanCommand { get; }

    public string PromoCodeAppliedText
    {
        get => _promoCodeAppliedText;
        set => SetPropertyAndTrack(ref _promoCodeAppliedText, value);
    }
    private void TrackEvent(AnalyticsEvent eventKey, Dictionary<string, string> properties = null)
    {
        PFAnalytics.TrackEvent(eventKey, properties);
    }
    /// <summary>
    /// Each left item gets a cancel command that runs the plan's own CancelPlanCommand, then
    /// rebuilds the list without the entry that holds that plan. The rebuild calls ResetItems
    /// again, so the new commands capture the shorter list.
    /// </summary>
    private void ResetItems(List<DXMembershipPlanViewModel> items)
    {
        Items = ListViewItemFactory.Create(items, left =>
        {
            void HandleCancel(MembershipPlanViewModelBase planViewModel)
            {
                planViewModel.CancelPlanCommand.Execute(planViewModel);
                var removingItem = items.FirstOrDefault(x => x.PlanViewModels.Any(y => y == planViewModel));
                ResetItems(items.Except(new[] { removingItem }).ToList());
            }

            left.CancelPlanWithSingleItemCommand = new RelayCommand<MembershipPlanViewModelBase>(HandleCancel);
        });
    }
    #endregion
    #region FAQ
    /// <summary>
    /// The item argument is not used: the page always shows the configured FAQ URL. The Uri
    /// constructor throws if that setting is null or malformed.
    /// </summary>
    private void FAQSelected(MembershipFAQItemViewModel item)
    {
        var page = new PolicyPage(new Uri(_appConfiguration.ApiUrl.FAQ), PolicyPage.PolicyOption.FAQ);
        _ = page.NavigationPage?.HandleToolbar();

        _ = Navigation.PushModalAsync(page, Plugin.Maui.Apptentive.Apptentive.Event.DXClubInfoDetailsCallClubViewed);
    }

    /// <summary>
    /// Opens the configured preparatory-for-membership URL modally, with the same toolbar handling
    /// as the FAQ page.
    /// </summary>
    private void PreparatoryForMembershipSelected()
    {
        var faq = new PolicyPage(new Uri(_appConfiguration.ApiUrl.PreparatoryForMembership), PolicyPage.PolicyOption.PreparatoryForMybership);
        _ = faq.NavigationPage?.HandleToolbar();
        _ = Navigation.PushModalAsync(faq, Plugin.Maui.Apptentive.Apptentive.Event.DXClubInfoDetailsCallClubViewed);
    }
    #endregion
}
