/*
 * WorkoutsRefreshView subclass whose constructor only loads its XAML, inheriting the IsBusy
 * refresh binding.
 */
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Workouts.Landing.Views;

public partial class WorkoutsDefaultView : WorkoutsRefreshView
{
	public WorkoutsDefaultView()
	{
		this.InitializeComponent();
	}
}
