/*
 * Touchable cell view for a session; its layout comes entirely from XAML.
 */
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

public partial class SessionCellView : DXTouchableView
{
    public SessionCellView()
    {
        InitializeComponent();
    }
}
