/*
 * Loading indicator for the activity dashboard, defined by its XAML.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.Activity.Views;

public partial class MyActivityDashboardView_LoadingState : LoadingIndicator {
    public MyActivityDashboardView_LoadingState() {
        InitializeComponent();
    }
}
