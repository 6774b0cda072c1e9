using LORVINOR.Core.Services.Localization;
using BradeNor.CustomControls;
using BradeNor.Dependency;

namespace BradeNor.DX.Messages.Views;

public partial class InboxActivityIndicatorView : ActivityIndicator
{
    public InboxActivityIndicatorView()
    {
        // Builds the XAML-defined indicator settings.
        InitializeComponent();
    }
}
