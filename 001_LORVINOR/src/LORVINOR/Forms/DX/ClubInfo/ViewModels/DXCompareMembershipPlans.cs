/*
 * Builds a side-by-side amenity comparison of two membership plans, using the Left, Right and
 * Selected entries of SelectPlanToCompareStorage.Instance, which must be set before the
 * constructor runs. Each row pairs the benefit carrying a given code from each plan. A code found
 * in neither plan gives no row, and shown rows alternate their background. The view model also
 * runs a collapsible section whose toggles are logged to analytics and whose icon shows plus or
 * minus to match the state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Converter;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXCompareMembershipPlans : DXMembershipPlanViewModel
{
    private readonly IAmenitiesService _amenitiesService = LORVINOR.Core.IPFApp.Current.Services.GetService<IAmenitiesService>();
    private readonly SmartObservableCollection<DXPlanCompareItem> items = [];
    private DXMembershipsViewModel _parent;

    private BradeNor.ContentViewState _viewState;
    /// <summary>
    /// Flipped once per added row, so the first row gets true and later rows alternate between
    /// false and true.
    /// </summary>
    private bool _colorFlag;
    private Dictionary<string, string> _compareAmenityMapping;

    public ICommand ExpandCommand { get; }
    public ICommand ForceHideCommand { get; }
    public BradeNor.ContentViewState ViewState
    {
        get => _viewState;
        set => SetProperty(ref _viewState, value);
    }
    /// <summary>
    /// Plus while collapsed and minus in every other state.
    /// </summary>
    public Microsoft.Maui.Controls.ImageSource PlusMinusIcon => ViewState == BradeNor.ContentViewState.Collapsed ? ImageSource.FromFile("ic_round_add_icon.svg") : ImageSource.FromFile("ic_round_minus_icon.svg");


            
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExpandHandler(bool animated)
    {
        // The event is chosen from the state before the toggle, so collapsing an expanded section
        // logs Collapse and any other state logs Expand.
        var analyticsEvent = ViewState == BradeNor.ContentViewState.Expanded ? AnalyticsEvent.Collapse : AnalyticsEvent.Expand;
        AnalyticsService.LogEvent(analyticsEvent,
            new Dictionary<string, string>()
            {
                ["section_name"] = DXStringsConverter.Instance.Convert("SLCAmenities", LanguageManager),
                ["page_name"] = nameof(DXMembershipsViewModel),
            });

        ViewState = ViewState == BradeNor.ContentViewState.Expanded
            ? BradeNor.ContentViewState.Collapsed
            : BradeNor.ContentViewState.Expanded;
    }
    public SmartObservableCollection<DXPlanCompareItem> Items => items;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AddAmenity(List<DXPlanCompareItem> storage, List<BenefitModel> leftSource, List<BenefitModel> rightSource, string code, string additionalCode = null)
    {
        // With an additional code, the left plan is searched by it and the right plan by the
        // primary code; for example, "BAS-CA-WS" with "BAS-CA-WF" matches BAS-CA-WF on the left
        // and BAS-CA-WS on the right.
        string leftCode = code, rightCode = code;
        if (additionalCode != null)
        {
            leftCode = additionalCode;
            // The right side keeps the primary code, so any pair of codes lines up here.
            rightCode = code;
        }
        // FirstOrDefault takes the first benefit when a code appears more than once and null when
        // it is absent.
        var left = leftSource.FirstOrDefault(x => x.Code == leftCode);
        var right = rightSource.FirstOrDefault(x => x.Code == rightCode);
        // Returning before the flag flips keeps the stripes alternating across the rows that are
        // actually shown.
        if(left is null && right is null) return;
        // A side that lacks the amenity stays null, so that half of the row is empty.
        var displayLeft = left == null ? null : new DXMembershipAmenityViewModel(left);
        var displayRight = right == null ? null : new DXMembershipAmenityViewModel(right);
        _colorFlag = !_colorFlag;
        storage.Add(new DXPlanCompareItem { 
            LeftAmenity = displayLeft, 
            RightAmenity = displayRight, 
            ShowBackground = _colorFlag, 
        });
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DXCompareMembershipPlans()
    {
        // The amenities service is put into "Upgrade" mode before any comparison data is built.
        _amenitiesService.Mode = "Upgrade";
        var scrollToCommand = new TypedRelayCommand<DXMembershipsViewModel>(vm =>
        {
            if(SelectPlanToCompareStorage.Instance.MembershipChanged != null)
            {
                (vm.MembershipChanged = SelectPlanToCompareStorage.Instance.MembershipChanged).TrySetResult(true);

                SelectPlanToCompareStorage.Instance.MembershipChanged = null;
            }
            if (vm.CurrentState == LifecycleState.Disappeared) return;
                ScrollExtensions.RequestScrollTo(vm, false);
        });
        ExpandCommand = new TypedRelayCommand<bool>(ExpandHandler);
        // Unlike ExpandCommand, this collapses without checking the state and logs no analytics
        // event.
        ForceHideCommand = new TypedRelayCommand(() => { ViewState = BradeNor.ContentViewState.Collapsed; });
        (_parent = SelectPlanToCompareStorage.Instance.Selected).ScrollPortion = 0.11;
        // Rows are collected in a local list so the call order below fixes the display order and
        // the collection receives them in one AddRange.
        var compareItems = new List<DXPlanCompareItem>();
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CA-WS", "BAS-CA-WF");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-FI");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CA-GV");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-PW");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-GP");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-CS");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-LO");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-CO-PS-FF", "BAS-CO-PS");
        // Only the right plan's flag decides this: it adds the two CC rows and the advanced health
        // coach row, otherwise the standard health coach row.
        if(SelectPlanToCompareStorage.Instance.Right.IsEmployedSlc)
        {
            AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "CC-01");
            AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "CC-02");
            AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-ST-HLTHCOACH-ADV");
        }
        else AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-ST-HLTHCOACH");
        AddAmenity(compareItems, SelectPlanToCompareStorage.Instance.Left.Amenities, SelectPlanToCompareStorage.Instance.Right.Amenities, "BAS-PE-EXLIGHT");
        Items.AddRange(compareItems);
    }
}
