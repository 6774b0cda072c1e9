/*
 * Builds the program page's overview lines from its view model: week and workout counts formatted
 * through resource strings, then the equipment and the categories, dropping zero counts and empty
 * texts.
 */
using BradeNor.Workouts.ProgramDetails.ViewModels;

namespace BradeNor.Workouts.ProgramDetails.Views
{
    public partial class ProgramDetailsPage
    {
        /// <summary>
        /// Cast with as, so it is null until the binding context is a ProgramDetailsViewModel;
        /// GetOverviewItems reads it and needs that context set first.
        /// </summary>
        ProgramDetailsViewModel ViewModel => BindingContext as ProgramDetailsViewModel;

        /// <summary>
        /// The program at a glance: how long it runs, how many workouts, what it needs.
        /// </summary>
        List<string> GetOverviewItems() =>
            new[]
            {
                ViewModel.WeeksDuration > 0 ? string.Format(BradeNor.Resources.Strings.ProgramWeeksText, ViewModel.WeeksDuration) : null,
                ViewModel.TrainingsCount > 0 ? string.Format(BradeNor.Resources.Strings.ProgramWorkoutsCountText, ViewModel.TrainingsCount) : null,
                string.IsNullOrEmpty(ViewModel.EquipmentRequired) ? null : ViewModel.EquipmentRequired,
                ViewModel.Categories
            }.Where(i => !string.IsNullOrEmpty(i)).ToList();
    }
}
