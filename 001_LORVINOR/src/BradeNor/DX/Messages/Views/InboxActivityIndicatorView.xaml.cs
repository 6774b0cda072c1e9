/*
 * Subclasses ActivityIndicator and builds its XAML layout when constructed.
 */
using BradeNor.CustomControls;

namespace BradeNor.DX.Messages.Views;

public partial class InboxActivityIndicatorView : ActivityIndicator
{
    public InboxActivityIndicatorView()
    {
        InitializeComponent();
    }
}
