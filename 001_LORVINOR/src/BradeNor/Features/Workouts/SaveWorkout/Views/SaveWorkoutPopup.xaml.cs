/*
 * Bottom popup for saving a workout. Its view model receives the native UI service from the
 * container, the caller's save callback, and an action that closes this popup. The callback is
 * also kept in a field.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using LORVINOR.Forms.DX.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SaveWorkoutPopup : BottomPopupBase
{
    public SaveWorkoutPopup(Func<bool, Task> saveCallback)
    {
        InitializeComponent();

        _saveCallback = saveCallback;
        BindingContext = new SaveWorkoutPopupViewModel(DependencyContainer.Resolve<BradeNor.INativeUIService>(), saveCallback, () => Close());
    }

    readonly Func<bool, Task> _saveCallback;

}
