/*
 * Pairs a quick filter type with its display text.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core.Extensions;

namespace BradeNor.Workouts.Landing.ViewModels
{
	public class WorkoutQuickFilterViewModel
	{
		#region Fields

		private QuickFilterType _type;

		#endregion

		#region Constructor

		public WorkoutQuickFilterViewModel(QuickFilterType type)
		{
			_type = type;
			Text = type.GetDisplayText();
		}

		#endregion

		#region Properties
		public string Text { get; }
		/// <summary>
		/// Setting Type does not refresh Text, which keeps the display text worked out for the
		/// constructor's type.
		/// </summary>
		public QuickFilterType Type { get => _type; set => _type = value; }
		#endregion
	}
}
