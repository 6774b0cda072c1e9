/*
 * Edit view model that loads the fitness level and target lists when it is constructed and saves
 * both when SaveCommand runs. It closes the modal only if a save reports success.
 */
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX;

/// <summary>
/// The full fitness edit: the fitness level and target lists, saved together.
/// </summary>
public class DXFitnessProfileEditViewModel : ViewModelBase
{
    public DXFitnessProfileEditViewModel(FitnessProfilePresentationMode presentationMode)
    {
        PresentationMode = presentationMode;
        Level.LoadData();
        Target.LoadData();
        SaveCommand = new AsyncCommand(async () =>
        {
            // The single | evaluates both sides, so the target is saved even when the level save
            // returns true. The modal closes, on the main thread, if either save returned true.
            if (await Level.SaveSelection() | await Target.SaveSelection())
                await MainThread.InvokeOnMainThreadAsync(() => PopModalAsync(true));
        });
    }

    public FitnessProfilePresentationMode PresentationMode { get; }

    /// <summary>
    /// Both child view models are tied to the EditFitness page type. They are created before the
    /// constructor body runs, so the LoadData calls find them ready.
    /// </summary>
    public DXFitnessLevelEditViewModel Level { get; } = new() { AssociatedPageType = DXFitnessProfileEdit.FitnessEdit.EditFitness };

    public DXFitnessTargetEditViewModel Target { get; } = new() { AssociatedPageType = DXFitnessProfileEdit.FitnessEdit.EditFitness };

    public ICommand SaveCommand { get; }
}
