/*
 * View model for the "more" section of the workouts landing page. FillWorkoutItems replaces the
 * whole menu list with three entries: my workouts, tutorials and the informational library.
 * Commands and the lock state are read when it is called, so they must be ready first.
 */
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Microsoft.Maui.ApplicationModel;
using CommunityToolkit.Mvvm.ComponentModel;
using MediaPermissionStatus = Microsoft.Maui.ApplicationModel.PermissionStatus;
using LORVINOR.Core;
using BradeNor.Resources;
using BradeNor.Workouts.ViewModels;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Forms.DX;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.ViewModels;

public partial class WorkoutsMoreSectionViewModelBase : QRCodeScannerViewModelBase
{
    private List<WorkoutsMoreItem> _workoutMoreItems;

    public void FillWorkoutItems()
    {
        // Each entry takes its command at this moment. A later change to _tutorialsCommand or
        // EducationVisible does not reach the entries until this method is called again.
        WorkoutMoreItems =
        [
            new WorkoutsMoreItem { Title = Strings.MyWorkout, AutomationId = WorkoutsMoreItem.MyWorkouts, Command = SelectMoreItemCommand(WorkoutsMoreItem.MyWorkouts) },
            new WorkoutsMoreItem { Title = Strings.WorkoutVideosPage_Title, AutomationId = "Tutorials", Command = _tutorialsCommand },
            new WorkoutsMoreItem { Title = Strings.InformationalLibraryTitle, AutomationId = "InformationalLibrary", Command = SelectEducationCommand, IsLocked = !EducationVisible },
        ];
    }

    public List<WorkoutsMoreItem> WorkoutMoreItems { get => _workoutMoreItems; set => SetField(ref _workoutMoreItems, value); }

    public virtual bool ScheduleClassLocked { get; }

    public ICommand BookClassCommand { get; }

    public bool EducationVisible { get; }

    public ICommand SelectEducationCommand { get; }
}
