/*
 * Code-behind for the activity dashboard's error view, a ConnectionErrorView whose layout comes
 * from compiled XAML.
 */
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.DX.Activity.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MyActivityDashboardView_ErrorState : LORVINOR.Forms.CustomControls.ConnectionErrorView
{
    public MyActivityDashboardView_ErrorState()
    {
        InitializeComponent();
    }
}
