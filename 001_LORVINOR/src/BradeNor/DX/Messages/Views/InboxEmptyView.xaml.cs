/*
 * Code-behind for the empty inbox view; its constructor only loads the XAML.
 */
namespace BradeNor.DX.Messages.Views;

public partial class InboxEmptyView
{
    public InboxEmptyView()
    {
        InitializeComponent();
    }
}
