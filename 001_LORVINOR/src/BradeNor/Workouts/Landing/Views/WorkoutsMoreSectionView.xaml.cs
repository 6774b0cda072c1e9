/*
 * Grid whose constructor only builds its XAML-defined layout.
 */
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Workouts.Landing.Views;

public partial class WorkoutsMoreSectionView : Grid
{
	public WorkoutsMoreSectionView()
	{
		this.InitializeComponent();
	}
}
