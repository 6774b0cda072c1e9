using LORVINOR.Core;
using LORVINOR.Core.Interfaces.Realm;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile;
using LORVINOR.Models;
using LORVINOR.Utilities;
using Serilog;

namespace LORVINOR.Forms.DX;

/// <summary>
/// A radio list of the fitness profile: its rows, the one of them that the member's profile holds, and
/// the row picked kept by the backend.
/// </summary>
public partial class DXFitnessRadioListBaseViewModel
{
    protected SmartObservableCollection<DXFitnessProfileSelectionItemViewModel> mutableFitnessItemsList = new();

    readonly IPFX _pfx = ServiceLocator.GetService<IPFX>();

    MemberFitnessProfile _fitnessModel;

    protected override ProfileBuilderStep ProfileBuilderStep => ProfileBuilderStep.AddBackground;

    protected IRealmService Realm => _pfx.RealmDB;

    /// <summary>
    /// The page the list shows on; on the full fitness edit the list is saved with the others.
    /// </summary>
    public DXFitnessProfileEdit.FitnessEdit AssociatedPageType { get; set; } = DXFitnessProfileEdit.FitnessEdit.AddEditTarget;

    public bool IsEditMode { get; set; }

    public bool HasLoadedOnceBefore { get; set; }

    protected IAsyncDisposable LoadingDialogServices(string operation)
    {
        Log.Debug("Loading {Operation}", operation);
        IsLoading = true;
        return new LoadingScope(this);
    }

    protected void UpdateViewModelFromFitnessModel() => _fitnessModel = _pfx.GetUserProfile()?.FitnessProfile;

    /// <summary>
    /// Marks the row of the level or target that the member's profile holds.
    /// </summary>
    protected void UpdateSelectedItem()
    {
        foreach (var item in mutableFitnessItemsList)
            item.IsSelected = Equals(item.Type, _fitnessModel?.FitnessLevel) || Equals(item.Type, _fitnessModel?.FitnessTarget);
        SetDataState(mutableFitnessItemsList.FirstOrDefault(i => i.IsSelected));
    }

    /// <summary>
    /// The category of the member's current fitness target among these, the first while they have none yet; null
    /// when their target is none of them.
    /// </summary>
    protected IExerciseCategory GetCurrentWorkoutGoalViaCategories(List<IExerciseCategory> categories)
    {
        var target = _fitnessModel?.FitnessTarget;
        var index = target is null ? 0 : (int)target.Value;
        return index >= 0 && index < categories.Count ? categories[index] : null;
    }

    protected override Task<bool> ResetHandler()
    {
        ResetValues();
        UpdateSelectedItem();
        return Task.FromResult(true);
    }

    protected override Task<bool> SaveHandler() => SaveSelection();

    /// <summary>
    /// Keeps the row picked; on its own page the page then closes. Nothing picked is not saved.
    /// </summary>
    public async Task<bool> SaveSelection()
    {
        var selected = mutableFitnessItemsList.FirstOrDefault(i => i.IsSelected);
        SetDataState(selected);
        if (selected is null)
            return false;
        var response = await _pfx.SaveFitnessSelection(selected.Type as Premium.Models.FitnessProfile.FitnessLevelEnum?,
            selected.Type as Premium.Models.FitnessProfile.FitnessTargetEnum?);
        if (!response.HasValue)
        {
            await DialogService.ShowAlertAsync(Texts.ManualFitnessProfilePageTitle, response.ExtendedData?.ToString(), BradeNor.Resources.Strings.General_OkText, false, this);
            return false;
        }
        UpdateViewModelFromFitnessModel();
        if (!IsEditMode)
            await MainThread.InvokeOnMainThreadAsync(() => PopModalAsync(true));
        return true;
    }

    sealed class LoadingScope(DXFitnessRadioListBaseViewModel viewModel) : IAsyncDisposable
    {
        public ValueTask DisposeAsync()
        {
            viewModel.IsLoading = false;
            return ValueTask.CompletedTask;
        }
    }
}
