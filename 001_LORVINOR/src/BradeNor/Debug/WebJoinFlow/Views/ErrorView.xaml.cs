/*
 * Code-behind that loads this view's XAML at construction, with ConnectionErrorView as its base.
 */
using LORVINOR.Forms.CustomControls;

namespace BradeNor.Debug.WebJoinFlow.Views;

public partial class ErrorView : ConnectionErrorView
{
    public ErrorView()
    {
        this.InitializeComponent();
    }
}
