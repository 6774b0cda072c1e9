/*
 * Shows the member's fitness profile as three info cards for height, level and weight, each tied
 * to its own edit command. InitViewModels turns a MemberProfile into display strings and replaces
 * all three card view models. OnProfileDataChanged reruns it whenever the profile-changed event
 * fires, and OnPageCleanup detaches that handler so the cards stop rebuilding once the page is
 * cleaned up.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Services;
using BradeNor;
using BradeNor.Extensions;
using BradeNor.Services;
using BradeNor.Utils;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public partial class DXFitnessProfileViewModel : ViewModelBase
{
    private readonly IPFX _pfxService;
    private DXInfoCardViewModel? _heightViewModel;
    private DXInfoCardViewModel? _levelViewModel;
    private DXInfoCardViewModel? _weightViewModel;

    /// <summary>
    /// While subscribed, the event source holds a reference to this view model, so without this
    /// line a discarded page would keep reacting to profile changes.
    /// </summary>
    public override void OnPageCleanup()
    {
        GlobalEvents.OnProfileDataChanged -= OnProfileDataChanged;
    }

    private void OnProfileDataChanged(object sender, MemberProfile profile) => InitViewModels(profile);

    public ICommand EditWeightCommand { get; }

    public ICommand EditHeightCommand { get; }

    public ICommand EditLevelCommand { get; }
    
    public DXInfoCardViewModel WeightViewModel
    {
        get => _weightViewModel;
        set => IfPropertyChanged(value, () => _weightViewModel, v =>  _weightViewModel = v);
    }

    public DXInfoCardViewModel HeightViewModel
    {
        get => _heightViewModel;
        set => IfPropertyChanged(value, () => _heightViewModel, v => _heightViewModel = v);
    }

    public DXInfoCardViewModel LevelViewModel
    {
        get => _levelViewModel;
        set => IfPropertyChanged(value, () => _levelViewModel, v => _levelViewModel = v);
    }

    /// <summary>
    /// Any missing value falls back to the shared empty-value text, and only weight gets a unit:
    /// Weight 72 with unit kg gives "72 kg", while Height 180 gives just "180". Each call builds
    /// new card instances rather than updating the old ones.
    /// </summary>
    private void InitViewModels(MemberProfile memberProfile)
    {
        var levelText = memberProfile.FitnessProfile.Level.HasValue
            ? memberProfile.FitnessProfile.Level.Value.GetShortDisplayText()
            : Texts.ProfileBuilderInfoCardsEmptyValueText;
        var heightText = memberProfile.FitnessProfile.Height?.ToString() ?? Texts.ProfileBuilderInfoCardsEmptyValueText;
        var weightText = memberProfile.FitnessProfile.Weight.HasValue
            ? $"{memberProfile.FitnessProfile.Weight.Value.ToString()} {_userManager.BodyWeightUnit}"
            : Texts.ProfileBuilderInfoCardsEmptyValueText;

        DXInfoCardViewModel heightInfoViewModel = new(heightText, Texts.ProfileBuilderHeightText, EditHeightCommand);
        DXInfoCardViewModel levelInfoViewModel = new(levelText, Texts.ProfileBuilderInfoCardsLevelText, EditLevelCommand);
        DXInfoCardViewModel weightInfoViewModel = new(weightText, Texts.ProfileBuilderWeightText, EditWeightCommand);        
        
        HeightViewModel = heightInfoViewModel;
        LevelViewModel = levelInfoViewModel;
        WeightViewModel = weightInfoViewModel;
    }

    void TrackGA(string clickText)
    {
    }
}
