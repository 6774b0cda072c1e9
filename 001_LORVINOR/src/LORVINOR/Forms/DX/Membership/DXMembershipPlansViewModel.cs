/*
 * Builds one membership plan per visible tab from the United States page configuration and the
 * upgrade amenities service. It then shows the chosen plan by copying its tab's colours, texts,
 * benefits and footnotes into bindable properties. InitMembershipsData must run before
 * SelectMembership, because SelectMembership fetches the plan through the dictionary indexer. The
 * active tab is held only in the IsActive flags of the Tabs items. SelectActiveTab writes these
 * flags, and NextHandler reads them to choose a route.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Utilities;
using LORVINOR.Forms.DX.Upgrade.Upgrade_Association_And_Upgrade;
using System.Linq;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Utilities.BottomSheets.Models;
using LORVINOR.Forms.DX.Utilities.BottomSheets.UserControls;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Enums;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.Membership;

public class DXMembershipPlansViewModel : ViewModelBase
{
    private readonly IAppConfiguration _appConfiguration;
    private readonly IAmenitiesService _amenitiesService;
    private readonly IUserManager _userManager;
    private readonly IOnboardRouter _onboardRouter;
    private readonly IFeatureAvailability _featureAvailability;
    
    /// <summary>
    /// These card properties are write-only. SelectMembership assigns all of them together from the
    /// selected plan's tab, each through SetProperty with its backing field below.
    /// </summary>
    public Brush MemberCardBackground { set => SetProperty(ref _memberCardBackground, value); }
    public string MemberCardTitle { set => SetProperty(ref _memberCardTitle, value); }
    
    public Color BorderColor { set => SetProperty(ref _memberCardBorderColor, value); }
    public Color TitleColor { set => SetProperty(ref _memberCardTitleColor, value); }
    public Color TextColor { set => SetProperty(ref _memberCardTextColor, value); }
    public Color PriceColor { set => SetProperty(ref _memberCardPriceColor, value); }
    
    public string MemberCardPrice { set => SetProperty(ref _memberCardPrice, value); }

    public string MembershipTitle { set => SetProperty(ref _membershipTitle, value); }

    public string MemberDescr { set => SetProperty(ref _memberDescr, value); }

    public string ActionText { set => SetProperty(ref _actionText, value); }

    /// <summary>
    /// These flags follow the active tab and are set in SelectActiveTab. SubscriptionInfoHandler
    /// also flips IsSubscriptionInfoOpened.
    /// </summary>
    public bool IsDigitalSelected { set => SetProperty(ref _isDigitalSelected, value); }
    public bool IsSubscriptionInfoOpened { set => SetProperty(ref _isSubscriptionInfoOpened, value); }
    public bool IsLegalDisclaimerVisible { set => SetProperty(ref _isLegalDisclaimerVisible, value); }

    public ICommand SubscriptionInfoCommand { get; }
    public ICommand NextCommand { get; }
    public ICommand SelectTabCommand { get; }

    public SmartObservableCollection<TabModel> Tabs { set => SetProperty(ref _tabs, value); }

    public SmartObservableCollection<BenefitModel> Amenities { set => SetProperty(ref _amenities, value); }

    public SmartObservableCollection<AmenityFootnoteItem> Footnotes { set => SetProperty(ref _footnotes, value); }
    
    /// <summary>
    /// Plans are keyed by the tab's membership type and written through the indexer. If two visible
    /// tabs share a type, the later tab replaces the earlier one.
    /// </summary>
    private readonly Dictionary<MembershipType, MembershipPlanModel> _membershipPlans = [];

    private Brush _memberCardBackground;
    private string _memberCardTitle;
    
    private Color _memberCardBorderColor;
    private Color _memberCardTitleColor;
    private Color _memberCardTextColor;
    private Color _memberCardPriceColor;
    
    private string _memberCardPrice;
    private string _membershipTitle;
    private string _memberDescr;
    private string _actionText;
    private bool _isDigitalSelected;
    private bool _isSubscriptionInfoOpened;
    private bool _isLegalDisclaimerVisible;

    /// <summary>
    /// Starts empty rather than null, so SelectActiveTab and NextHandler can enumerate it before
    /// any tabs are loaded.
    /// </summary>
    private SmartObservableCollection<TabModel> _tabs = new();
    private SmartObservableCollection<BenefitModel> _amenities = new();
    private SmartObservableCollection<AmenityFootnoteItem> _footnotes = new();

    private void InitMembershipsData()
    {
        var membershipPageItems = _appConfiguration.MembershipPageDetails[MembershipPageConfigurationType.UnitedStates];
        // Waits on the service synchronously and drops the guest pass amenity by case-insensitive
        // name. The result is a deferred query, run again each time Any enumerates it below.
        var amenities = _amenitiesService.GetAmenities().GetAwaiter().GetResult().PfPlusUpgrade
            .Where(i => !string.Equals(i.Name, AmenityConsts.GuestPass, StringComparison.OrdinalIgnoreCase));
        // Tabs and the plan loop use the same filter (tab present and visible), so every listed
        // tab has a plan.
        Tabs = new SmartObservableCollection<TabModel>(membershipPageItems.Where(i => i.Tab != null && i.Tab.IsVisible).Select(x => x.Tab));
        _membershipPlans.Clear();
        foreach (var item in membershipPageItems.Where(i => i.Tab != null && i.Tab.IsVisible))
        {
            // A configured benefit is kept only if an upgrade amenity has the same name, ignoring
            // case. Example: benefits A, B and Guest Pass checked against amenities a and Guest
            // Pass keep only A, because the guest pass was already removed. Every plan gets its
            // own copy of the common footnotes.
            _membershipPlans[item.Tab.Type] = new MembershipPlanModel
            {
                TabDescr = item.Tab,
                Amenities = item.BenefitList.Where(j => amenities.Any(a => string.Equals(a.Name, j.Name, StringComparison.OrdinalIgnoreCase))).ToList(),
                Footnotes = _appConfiguration.CommonMembershipPageDetails.AmenitiesFootnotes.ToList()
            };
        }
    }

    /// <summary>
    /// The tab flags are updated first and the plan is read afterwards. A type with no plan throws
    /// KeyNotFoundException after the tabs have already changed.
    /// </summary>
    private void SelectMembership(MembershipType membershipType)
    {
        SelectActiveTab(membershipType);
        var plan = _membershipPlans[membershipType];
        // Digital uses the app resource Primary600 instead of the tab's brush. If that resource is
        // not a GradientBrush, or there is no Application, the background is null.
        MemberCardBackground = membershipType == MembershipType.Digital ? Application.Current?.Resources["Primary600"] as GradientBrush : plan.TabDescr.BckGroundImageBrush;
        MemberCardTitle = plan.TabDescr.HeaderText;
        BorderColor = plan.TabDescr.BorderColor;
        // HeaderColor is a colour string parsed by Color.FromArgb, while the other colours come
        // from the tab already as Color values.
        TitleColor = Color.FromArgb(plan.TabDescr.HeaderColor);
        TextColor = plan.TabDescr.TextColor;
        PriceColor = plan.TabDescr.PriceColor;
        MemberCardPrice = plan.TabDescr.PriceText;
        MembershipTitle = plan.TabDescr.HeaderText;
        MemberDescr = plan.TabDescr.TextDescription;
        ActionText = plan.TabDescr.ActionButtonText;
        // A null list leaves the previous plan's amenities or footnotes on screen instead of
        // clearing them.
        if (plan.Amenities != null)
        {
            Amenities = new SmartObservableCollection<BenefitModel>(plan.Amenities);
        }
        if (plan.Footnotes != null)
        {
            Footnotes = new SmartObservableCollection<AmenityFootnoteItem>(plan.Footnotes);
        }
    }

    /// <summary>
    /// A tab is active when its Name equals the text of the type's ToMembershipPlans value; every
    /// other tab is set inactive. If no tab matches, the three flags keep their earlier values. The
    /// Tabs notification is raised after the loop so bound tab views pick up the new IsActive
    /// states.
    /// </summary>
    private void SelectActiveTab(MembershipType membershipType)
    {
        foreach (var tab in _tabs)
        {
            var isActive = tab.Name == membershipType.ToMembershipPlans().ToString();
            tab.IsActive = isActive;
            if (isActive)
            {
                IsDigitalSelected = tab.IsDigital;
                IsSubscriptionInfoOpened = false;
                IsLegalDisclaimerVisible = tab.ShowLegalDisclaimer;
            }
        }
        OnPropertyChanged(nameof(Tabs));
    }

    private void SubscriptionInfoHandler()
    {
        IsSubscriptionInfoOpened = !_isSubscriptionInfoOpened;
    }

    /// <summary>
    /// Takes the type of the first active tab, or null if no tab is active. If the helper reports
    /// that it handled the membership, nothing more happens. Premium goes straight to purchase
    /// unless the purchase bottom sheet feature is available, in which case the user picks one of
    /// three options. Digital routes to digital membership, and any other value, null included,
    /// does nothing.
    /// </summary>
    private async void NextHandler()
    {
        var membershipType = _tabs?.FirstOrDefault(i => i.IsActive)?.Type;
        var wasGrandfathered = await DXMembershipForceUpdateHelper.TryForceToUpdateMembership(membershipType, _onboardRouter.OnboardContext);
        
        if(wasGrandfathered)
        {
            return;
        }
        
        switch (membershipType)
        {
            case MembershipType.Premium:
                if (!_featureAvailability.DoesUserHaveFeatureAvailable(Feature.PurchaseBottomSheet))
                {
                    await _onboardRouter.RouteToPremiumPurchase();
                }
                else
                {
                    var menu = new BottomSheetViewModel<MembershipPurchaseExperience>();
                    menu.AddMenuAction(Strings.Native_SelfManageMyMembership, async () => await _onboardRouter.RouteToPremiumPurchase());
                    menu.AddMenuAction(Strings.ADKLogin_UnauthedClub_VC_ProceedWithMyClub, async () => await _onboardRouter.RouteToPremiumPurchaseAssistedFullFlow());
                    menu.AddMenuAction(Strings.Native_ADK_VC_ReferMeToSalesAssociate, async () => await _onboardRouter.RouteToPremiumPurchaseAssistedLeadsOnly());
                    var view = new PickerListUserControlForBottomSheet<MembershipPurchaseExperience>
                    {
                        InstanceViewModel = menu
                    };
                    await view.ShowAsync();
                }
                break;
            case MembershipType.Digital:
                await _onboardRouter.RouteToDigitalMembership();
                break;
        }
    }

    /// <summary>
    /// Pairs a tab's configuration with its filtered benefits and footnotes. Only
    /// InitMembershipsData builds it, and SelectMembership reads it.
    /// </summary>
    private class MembershipPlanModel
    {
        public TabModel TabDescr
        {
            get => _tabDescr;
            set => _tabDescr = value;
        }

        public List<BenefitModel> Amenities
        {
            get => _amenities;
            set => _amenities = value;
        }
        
        public List<AmenityFootnoteItem> Footnotes
        {
            get => _footnotes;
            set => _footnotes = value;
        }

        private TabModel _tabDescr;
        private List<BenefitModel> _amenities;
        private List<AmenityFootnoteItem> _footnotes;
    }
}
