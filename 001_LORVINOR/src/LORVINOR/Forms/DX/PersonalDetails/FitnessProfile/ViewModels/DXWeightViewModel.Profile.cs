using System.Globalization;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

/// <summary>
/// The weight edit page: the weight typed in the unit picked, kept by the backend when it is a weight
/// the unit allows.
/// </summary>
public partial class DXWeightViewModel
{
    string _errorText;

    public DXWeightViewModel()
    {
        WeightTitle = Texts.ProfileBuilderWeightText;
        _selectedWeightUnit = MemberProfile?.WeightUnits ?? DefaultWeightUnits;
        CardViewModel = new DXInfoCardViewModel(MemberProfile?.Weight.GetWeightString() ?? DXInfoCardViewModelBuilder.NoValue, WeightTitle, null);
        EntryText = MemberProfile?.Weight?.ToString(CultureInfo.InvariantCulture);
        ChangeWeightUnitCommand = new Command<string>(unit =>
        {
            SelectedWeightUnit = Enum.Parse<WeightUnits>(unit);
            OnEntryTextChanged();
        });
        SaveWeightCommand = SaveCommand;
    }

    public string ErrorText
    {
        get => _errorText;
        set => SetProperty(ref _errorText, value);
    }

    /// <summary>
    /// The weight as typed, with the unit picked; the saved one while nothing is typed.
    /// </summary>
    private string GetWeightText(MemberProfile memberProfile, out WeightUnits weightUnit)
    {
        weightUnit = _selectedWeightUnit;
        return string.IsNullOrWhiteSpace(EntryText) ? memberProfile?.Weight.GetWeightString() ?? DXInfoCardViewModelBuilder.NoValue : EntryText;
    }

    protected override Task<bool> ResetHandler()
    {
        ErrorText = null;
        EntryText = MemberProfile?.Weight?.ToString(CultureInfo.InvariantCulture);
        return Task.FromResult(true);
    }

    /// <summary>
    /// A weight that is not a number, not above zero, or above the most the unit allows is refused with
    /// its message.
    /// </summary>
    protected override async Task<bool> SaveHandler()
    {
        var max = _selectedWeightUnit == WeightUnits.Kg ? _maxWeightInKg : _maxWeightInPounds;
        if (!double.TryParse(EntryText, NumberStyles.Float, CultureInfo.InvariantCulture, out var weight) || weight <= 0 || weight > max)
        {
            DataState = DataValidationState.Invalid;
            ErrorText = Strings.WeightLimitationsErrorText;
            return false;
        }
        ErrorText = null;
        var response = await PfxService.SaveFitnessProfile(null, DefaultHeightUnits, weight, _selectedWeightUnit, null);
        if (!response.HasValue)
        {
            await DialogService.ShowAlertAsync(Texts.ProfileBuilderWeightText, response.ExtendedData?.ToString(), Strings.General_OkText, false, this);
            return false;
        }
        LoadData();
        DataState = DataValidationState.Ok;
        await MainThread.InvokeOnMainThreadAsync(() => PopModalAsync(true));
        return true;
    }
}
