/*
 * Activity dashboard content view; its constructor only loads its XAML.
 */
namespace BradeNor.DX.Activity.Views;

public partial class MyActivityDashboardView : ContentView {
    public MyActivityDashboardView() {
        InitializeComponent();
    }
}
