using BradeNor.Workouts;
using BradeNor.Workouts.WorkoutsList.ViewModels;
using BradeNor.Workouts.WorkoutsList.Views;
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The workouts lists link handlers open.
    /// </summary>
    public static class WorkoutsLinkNavigation
    {
        /// <summary>
        /// Shows the list of the link's workouts, under its title.
        /// </summary>
        public static Task GoTo<TViewModel>(this INavigationService navigationService, PlayerReferredFromDeeplink parameters) where TViewModel : WorkoutsViewModel =>
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                var page = new WorkoutsPage(null, parameters.Title);
                ((WorkoutsViewModel)page.BindingContext).ShowOnly(parameters.Title, parameters.ContentList);
                return Shell.Current.Navigation.PushAsync(page);
            });

        /// <summary>
        /// Shows the category's workouts, as the workouts landing opens it.
        /// </summary>
        public static Task GoTo<TViewModel>(this INavigationService navigationService, WorkoutCategoryList list) where TViewModel : WorkoutsViewModel =>
            MainThread.InvokeOnMainThreadAsync(() =>
                WorkoutsNavigation.OpenListAsync(list.Category.Id, list.Category.Name, new() { [GroupType.Category] = [list.Category.Id] }));
    }
}
