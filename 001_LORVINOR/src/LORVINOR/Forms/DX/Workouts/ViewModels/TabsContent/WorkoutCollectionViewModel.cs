/*
 * View model for one workout collection. It wraps each routine of the source collection in a
 * PredefinedRoutineViewModel that carries the collection's display type and tracking category. It
 * then exposes an optional preview slice of those routines.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

public partial class WorkoutCollectionViewModel : NotifyPropertyChanged
{
    private readonly string _selectedCategoryForTracking;
    private string collectionId;
    private string displayName;
    private WorkoutCollectionDisplayType displayType;
    private List<PredefinedRoutineViewModel> routines;

    public WorkoutCollectionViewModel(HugeWorkoutCollection workoutCollection, int? displayCount, string selectedCategoryForTracking)
        : this(workoutCollection.Name, workoutCollection.HasBackButton, workoutCollection.Routines.Select(r => new PredefinedRoutineViewModel(r, workoutCollection.DisplayType, selectedCategoryForTracking)).ToList(), workoutCollection.CreatedAt)
    {
        collectionId = workoutCollection.Id;
        DisplayCount = displayCount;
        // A count limits the preview to the first routines. With 10 routines, a displayCount of 3
        // gives 3 and 15 gives all 10. Null exposes the routines list itself rather than a copy.
        DisplayedRoutines = displayCount is { } count ? routines.Take(count).ToList() : routines;
    }

    public string DisplayName { get => displayName; set => displayName = value; }

    public string CollectionId { get => collectionId; set => collectionId = value; }

    public WorkoutCollectionDisplayType DisplayType { set => displayType = value; }

    public List<PredefinedRoutineViewModel> Routines { set => routines = value; }

    public List<PredefinedRoutineViewModel> DisplayedRoutines { get; }

    public int? DisplayCount { set; get; }

    public void Refresh(List<PredefinedRoutine> workouts)
    {
    }
}
