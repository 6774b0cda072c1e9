/*
 * Empty-state border for activity history, with its content loaded from XAML.
 */
using BradeNor.CustomControls;

namespace BradeNor.DX.Activity.Views;

public partial class MyActivityHistoryView_EmptyState : ExtendedBorder {
    public MyActivityHistoryView_EmptyState() {
        InitializeComponent();
    }
}
