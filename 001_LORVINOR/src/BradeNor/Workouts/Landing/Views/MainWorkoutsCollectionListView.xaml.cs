/*
 * Vertical stack layout for the main workouts collection list, built from its markup in the
 * constructor. Its static helpers copy flags from a main workouts view model onto that view
 * model's workout collection, and do nothing when either the view model or its collection is null.
 */
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Utilities;
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Workouts.Landing.Views;

public partial class MainWorkoutsCollectionListView : VerticalStackLayout
{
    #region Constructor

    public MainWorkoutsCollectionListView()
    {
        InitializeComponent();
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Copies the free-plan flag from the view model itself onto the collection.
    /// </summary>
    private static void UpdateIsFreePlan(WorkoutsMainViewModelBase mainViewModel, ThreadSafeSmartObservableCollection<WorkoutCollectionViewModel> oldValue)
    {
        if (mainViewModel?.WorkoutCollection != null)
            mainViewModel.WorkoutCollection.IsFreePlan = mainViewModel.IsFreePlan;
    }

    /// <summary>
    /// The premium-intro flag is read again from the view model before it is copied.
    /// </summary>
    private static void UpdateIsPremiumIntroWorkouts(WorkoutsMainViewModelBase mainViewModel, bool value)
    {
        if (mainViewModel?.WorkoutCollection != null)
            mainViewModel.WorkoutCollection.IsPremiumIntroWorkouts = mainViewModel.IsPremiumIntroWorkouts;
    }

    private static void UpdateIsCardioWorkouts(WorkoutsMainViewModelBase mainViewModel, bool value)
    {
        if (mainViewModel?.WorkoutCollection != null)
            mainViewModel.WorkoutCollection.IsCardioWorkouts = mainViewModel.IsCardioWorkouts;
    }

    #endregion
}
