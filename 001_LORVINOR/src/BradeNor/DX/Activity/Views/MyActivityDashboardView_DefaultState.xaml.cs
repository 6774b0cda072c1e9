/*
 * Default-state grid for the activity dashboard, built entirely from XAML.
 */
namespace BradeNor.DX.Activity.Views;

public partial class MyActivityDashboardView_DefaultState : Grid {
    public MyActivityDashboardView_DefaultState() {
        InitializeComponent();
    }
}
