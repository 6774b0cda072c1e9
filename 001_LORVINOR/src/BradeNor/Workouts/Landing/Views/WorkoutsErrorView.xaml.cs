/*
 * WorkoutsRefreshView subclass whose constructor only loads its XAML.
 */
namespace BradeNor.Workouts.Landing.Views;

public partial class WorkoutsErrorView : WorkoutsRefreshView
{
	public WorkoutsErrorView()
	{
		this.InitializeComponent();
	}
}
