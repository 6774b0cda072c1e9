/*
 * Read-only activity grid whose constructor only loads its XAML.
 */
namespace BradeNor.DX.Activity.Views;

public partial class ActivityReadOnlyView : Grid {
    public ActivityReadOnlyView() {
        InitializeComponent();
    }
}
