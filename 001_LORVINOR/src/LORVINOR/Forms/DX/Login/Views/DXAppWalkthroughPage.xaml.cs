using LORVINOR.Forms.DX.Login.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.Login.Views;

/// <summary>
/// The intro carousel a visitor sees before signing in.
/// </summary>
public partial class DXAppWalkthroughPage : ContentPageBase
{
    public DXAppWalkthroughPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXAppWalkthroughViewModel>(MauiProgram.Services);
    }
}
