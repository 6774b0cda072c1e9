/*
 * View model for the weight step. It keeps the selected weight unit and keeps the info card in
 * step with the entry text and the stored profile.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Models;
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public partial class DXWeightViewModel : DXHeightWeightViewModelBase
{
    private readonly int _maxWeightInPounds = 1500;
    private readonly int _maxWeightInKg = 680;

    #region Token: Bindable

    private string _tempValue;

    private WeightUnits _selectedWeightUnit;

    /// <summary>
    /// The check here only skips an exact repeat; ChangeWeightUnitHandler does the mapping and
    /// raises the notification.
    /// </summary>
    public WeightUnits SelectedWeightUnit
    {
        set
        {
            if (_selectedWeightUnit == value)
                return;
            ChangeWeightUnitHandler(value);
        }
    }

    #endregion

    #region Token: Commands

    public string WeightTitle { get; }
    public ICommand SaveWeightCommand { get; }
    public ICommand ChangeWeightUnitCommand { get; }
    public ICommand OutsideTapCommand { get; }

    #endregion

    #region Token: Computed Properties

    protected override ProfileBuilderStep ProfileBuilderStep => ProfileBuilderStep.Weight;

    #endregion

    #region Token: Event Handlers

    /// <summary>
    /// Undefined units fall back to DefaultWeightUnits, so the card never shows the name of the
    /// undefined unit.
    /// </summary>
    private void ChangedHandler(string weightStr, WeightUnits weightUnits)
    {
        if (weightUnits == WeightUnits.Undefined)
            weightUnits = DefaultWeightUnits;
        UpdateCard(weightStr, weightUnits);
    }

    private void UpdateCard(string weightStr, WeightUnits weightUnits)
    {
        CardViewModel?.UpdateValue(weightStr, weightUnits.GetUnitName());
    }

    /// <summary>
    /// This is true only when a weight is stored in a unit other than the default; for example, a
    /// stored weight with default kilograms and a profile in pounds gives true.
    /// </summary>
    protected override bool IsResetButtonEnabled =>
        MemberProfile?.Weight.HasValue == true &&
        MemberProfile.WeightUnits != DefaultWeightUnits;

    /// <summary>
    /// MemberProfile is dereferenced without a null check here, so LoadData must have set it. The
    /// selected unit is restored inside ChangeUnitWrapper after the card is updated.
    /// </summary>
    protected override void ResetCard()
    {
        CardViewModel?.UpdateValue(MemberProfile.Weight.GetWeightString(), MemberProfile.WeightUnits.GetUnitName());
        ChangeUnitWrapper(() => SelectedWeightUnit = MemberProfile.WeightUnits);
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Only EntryText triggers extra work; every other property just raises its notification
        // through the base.
        switch (propertyName)
        {
            case nameof(EntryText):
                OnEntryTextChanged();
                break;
        }
    }

    /// <summary>
    /// On each EntryText change, both card fields are rebuilt from the profile; this requires
    /// CardViewModel to be non-null.
    /// </summary>
    private void OnEntryTextChanged()
    {
        CardViewModel.Description = GetWeightText(MemberProfile, out var weightUnit);
        CardViewModel.Text = weightUnit.GetUnitName();
    }

    private void ChangeWeightUnitHandler(WeightUnits weightUnit)
    {
        if (weightUnit == _selectedWeightUnit)
            return;

        // Undefined maps to DefaultWeightUnits; for example, with the default already selected,
        // passing Undefined passes the guard, stores the default again, and raises a notification.
        _selectedWeightUnit = weightUnit switch
        {
            WeightUnits.Undefined => DefaultWeightUnits,
            _ => weightUnit
        };

        OnPropertyChanged(nameof(SelectedWeightUnit));
    }

    #endregion
}
