/*
 * Session details page that binds to a view model supplied by the caller instead of creating one
 * itself.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

public partial class SessionPage : ContentPageBase
{
    public SessionPage(SessionViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
