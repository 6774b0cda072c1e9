/*
 * Activity history content view whose constructor only loads its XAML.
 */
namespace BradeNor.DX.Activity.Views;

public partial class MyActivityHistoryView : ContentView {
    public MyActivityHistoryView() {
        InitializeComponent();
    }
}
