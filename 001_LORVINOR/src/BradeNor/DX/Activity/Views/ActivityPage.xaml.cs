/*
 * Code-behind for the activity page; it only loads its XAML.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.Activity.Views;

public partial class ActivityPage : ContentPageBase {
    public ActivityPage() {
        InitializeComponent();
    }
}
