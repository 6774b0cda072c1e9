using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Framework.Constants;
using LORVINOR.Framework.Search;
using LORVINOR.Framework.Validations;
using LORVINOR.Utilities;
using BradeNor.CollectionView.Data;
using BradeNor.CrossCuttingConcern.Settings;
using BradeNor.Personalization.Constants;
using BradeNor.QuickFilter;
using BradeNor.Workouts.FilterPickers.Constants;
using BradeNor.Workouts.QuickFilters;

namespace BradeNor.Workouts.Landing.ViewModels
{
	/// <summary>
	/// Base for the chip row: exposes the chips and the command that runs when one is tapped.
	/// </summary>
	public class WorkoutQuickFilterCollectionViewModelBase : ViewModelBase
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
