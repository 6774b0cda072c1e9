/*
 * Code-behind for the my-activity page; it only loads its XAML.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.Activity.Views;

public partial class MyActivityPage : ContentPageBase {
    public MyActivityPage() {
        InitializeComponent();
    }
}
