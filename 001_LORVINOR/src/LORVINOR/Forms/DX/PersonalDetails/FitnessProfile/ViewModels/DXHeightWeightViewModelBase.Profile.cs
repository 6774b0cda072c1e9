using BradeNor.Features.PersonalDetails.FitnessProfile.ViewModels;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

/// <summary>
/// The profile builder whose steps the height and weight cards are.
/// </summary>
public interface IProfileBuilderCards
{
    bool IsInEditMode { get; }

    void EditCard();
}

public abstract partial class DXHeightWeightViewModelBase
{
    protected DXHeightWeightViewModelBase()
    {
        _pfxService = ServiceLocator.GetService<IPFX>();
        _keyboardHelperService = MauiProgram.Services.GetService<IKeyboardHelperService>();
        _wearablesService = ServiceLocator.GetService<IWearablesService>();
        _appConfiguration = ServiceLocator.GetService<IAppConfiguration>();
        _defaultWeightUnits = UnitsUtils.DefaultWeightUnits;
        _defaultHeightUnits = UnitsUtils.DefaultHeightUnits;
        ResetCommand = new DelegateCommand(ResetHandler);
        LoadData();
    }

    /// <summary>
    /// None when the card is edited from the fitness profile page.
    /// </summary>
    protected IProfileBuilderCards ProfileBuilderViewModel { get; set; }

    /// <summary>
    /// Whether the member is typing the value in.
    /// </summary>
    public PhysicalMeasurementState CurrentState => _isEntryFocused ? PhysicalMeasurementState.Typing : PhysicalMeasurementState.Viewing;

    /// <summary>
    /// Back in the foreground while typing, the entry takes the focus again.
    /// </summary>
    public System.Windows.Input.ICommand ForegroundEventCommand => _focusEntryCommand;

    /// <summary>
    /// The app came back to the foreground: what the device offers may have changed.
    /// </summary>
    public void OnAppLifecycleEvent() => UpdateWearableEnabled();
}
