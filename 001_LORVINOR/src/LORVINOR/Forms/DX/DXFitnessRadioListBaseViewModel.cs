/*
 * Base for fitness editors shown as a single-choice radio list. Subclasses fill the shared
 * mutableFitnessItemsList in InitRadioData, and the view reads it through FitnessProfileItemsList.
 * Every hook here does nothing by default.
 */
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;
using LORVINOR.Utilities;
using Realms;

namespace LORVINOR.Forms.DX;

/// <summary>
/// View model for all items that are displayed as a simple radio option list
/// </summary>
public partial class DXFitnessRadioListBaseViewModel : DXFitnessProfileBuilderViewModelBase
{
    /// <summary>
    /// The getter exposes the backing list that subclasses append to directly. The setter replaces
    /// that whole list through SetProperty.
    /// </summary>
    public SmartObservableCollection<DXFitnessProfileSelectionItemViewModel>
        FitnessProfileItemsList { get => this.mutableFitnessItemsList; set => SetProperty(ref this.mutableFitnessItemsList, value); }

    protected virtual void InitRadioData() { }

    public override void LoadData() { }

    protected virtual void SelectTargetCommandHandler(DXFitnessProfileSelectionItemViewModel selected) { }

    protected virtual void ResetValues() { }

    /// <summary>
    /// Empties the list in place, so any view bound to the collection sees the clear.
    /// </summary>
    protected virtual void ClearFitnessProfileItemsList()
    {
        this.mutableFitnessItemsList.Clear();
    }
}
