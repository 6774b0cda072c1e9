/*
 * Code-behind that loads the XAML layout for a ConnectionErrorView subclass.
 */
using LORVINOR.Forms.CustomControls;

namespace BradeNor.CustomControls;

public partial class ErrorStateView :
    ConnectionErrorView
{
    public ErrorStateView() =>
        InitializeComponent();
}
