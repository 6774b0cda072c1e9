using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

/// <summary>
/// The comparison as a row of the plans list: which tiers the club sells and which tab is chosen.
/// </summary>
public partial class DXCompareMembershipPlans
{
    private ScrollToPlan _selectedPlan;

    public DXCompareMembershipPlans(IAmenitiesService amenitiesService, IAppConfiguration appConfiguration, Action<ScrollToPlan> scrollTo, DigitalExperience tierToCompare) : this()
    {
        IsClassicEnabled = !SelectPlanToCompareStorage.Instance.Left.IsBlackCard;
        IsBlackCardEnabled = SelectPlanToCompareStorage.Instance.Right.IsBlackCard;
        _selectedPlan = tierToCompare == DigitalExperience.BLACK ? ScrollToPlan.BlackCard : ScrollToPlan.Classic;
    }

    protected ILocalizationResourceManager LanguageManager { get; } = IPFApp.Current.Services.GetService<ILocalizationResourceManager>();

    public bool IsClassicEnabled { get; }
    public bool IsBlackCardEnabled { get; }
    public bool IsClassicDisabled => _selectedPlan != ScrollToPlan.Classic;
    public bool IsBlackCardDisabled => _selectedPlan != ScrollToPlan.BlackCard;
    public bool IsCompareDisabled => _selectedPlan != ScrollToPlan.Compare;
    public bool IsScrolledToOffer { get; set; }

    public void SetSelectedPlan(ScrollToPlan plan) => _selectedPlan = plan;
}

/// <summary>
/// One side of a comparison row: the plan's benefit.
/// </summary>
public class DXMembershipAmenityViewModel(BenefitModel benefit)
{
    public string Name => benefit.Benefit?.Name ?? benefit.Code;
}

public partial class DXPlanCompareItem
{
    public DXMembershipAmenityViewModel LeftAmenity { get; init; }
    public DXMembershipAmenityViewModel RightAmenity { get; init; }
    public bool ShowBackground { get; init; }

    /// <summary>
    /// The row as one line: the benefit, then whether each plan has it.
    /// </summary>
    public string Text => $"{(LeftAmenity ?? RightAmenity).Name}: {(LeftAmenity is null ? "-" : "yes")} | {(RightAmenity is null ? "-" : "yes")}";
}

/// <summary>
/// A command whose action takes its parameter as T.
/// </summary>
public class TypedRelayCommand<T>(Action<T> execute) : ICommand
{
    public event EventHandler CanExecuteChanged { add { } remove { } }
    public bool CanExecute(object parameter) => true;
    public void Execute(object parameter) => execute(parameter is T value ? value : default);
}

/// <summary>
/// A command without a parameter.
/// </summary>
public class TypedRelayCommand(Action execute) : Command(execute);
