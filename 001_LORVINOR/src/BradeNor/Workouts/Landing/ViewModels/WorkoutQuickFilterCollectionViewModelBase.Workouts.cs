using System.Windows.Input;

namespace BradeNor.Workouts.Landing.ViewModels
{
	public partial class WorkoutQuickFilterCollectionViewModelBase
	{
		/// <summary>
		/// A chip for each quick filter but those held back; tapping one runs the command with it.
		/// </summary>
		public WorkoutQuickFilterCollectionViewModelBase(ICommand selectCommand, params QuickFilterType[] excludedFilters)
		{
			SelectCommand = selectCommand;
			_excludedFilters = [.. excludedFilters];
			QuickFilterChips = CreateQuickFilterChips();
		}

		protected List<WorkoutQuickFilterViewModel> CreateQuickFilterChips() =>
			Enum.GetValues<QuickFilterType>().Except(_excludedFilters).Select(t => new WorkoutQuickFilterViewModel(t)).ToList();
	}
}
