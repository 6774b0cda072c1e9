using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.Landing.ViewModels
{
	/// <summary>
	/// Base for the chip row: exposes the chips and the command that runs when one is tapped.
	/// </summary>
	public partial class WorkoutQuickFilterCollectionViewModelBase : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// Quick filter types held back from the chip list; read-only after construction.
		/// </summary>
		List<QuickFilterType> _excludedFilters { get; }

		#endregion

		#region Properties

		/// <summary>
		/// Gets the quick filter chips.
		/// </summary>
		public List<WorkoutQuickFilterViewModel> QuickFilterChips { get; }

		/// <summary>
		/// Gets the command invoked when a filter item is selected.
		/// </summary>
		public ICommand SelectCommand { get; }

		#endregion
	}
}
