/*
 * Detail page code-behind: builds its XAML layout, then uses the injected view model as binding
 * context.
 */
using LORVINOR.Forms;

namespace BradeNor.Workouts.InformationalLibrary;

public partial class InformationalLibraryDetailPage : ContentPageBase
{
    public InformationalLibraryDetailPage(InformationalLibraryDetailPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
