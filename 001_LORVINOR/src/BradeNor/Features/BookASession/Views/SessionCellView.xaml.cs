using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.LazyViews;
using LORVINOR.ViewModel;
using BradeNor.Features.BookASession.ViewModels;
using BradeNor.Helpers;

namespace BradeNor.Features.BookASession.Views;

[XamlFilePath("Features/BookASession/Views/SessionCellView.xaml")]
public partial class SessionCellView : DXTouchableView
{
    /// <summary>
    /// The constructor only loads the XAML layout. Touch handling comes from DXTouchableView.
    /// </summary>
    public SessionCellView()
    {
        InitializeComponent();
    }
}
