using System.Runtime.CompilerServices;

namespace BradeNor.Workouts.Landing.ViewModels
{
	public class WorkoutQuickFilterViewModel
	{
		#region Fields

		private QuickFilterType _type;

		#endregion

		#region Constructor

		/// <summary>
		/// The constructor leaves the type unset, so Text stays null until assigned elsewhere.
		/// </summary>
		public WorkoutQuickFilterViewModel(QuickFilterType type)
		{
		}

		#endregion

		#region Properties
		public string Text { get; }
		public QuickFilterType Type { set => _type = value; }
		#endregion
	}
}
