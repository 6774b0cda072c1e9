/*
 * Day pass info page that resolves its view model from the service provider;
 * OnHideAndShowContentChanged updates the toggle button's label.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.DayPass.ViewModels;

namespace LORVINOR.Forms.DX.DayPass.Views;

public partial class DXDayPassInfoPage : ContentPageBase
{
    public DXDayPassInfoPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXDayPassInfoViewModel>(MauiProgram.Services);
    }

    private static void OnHideAndShowContentChanged(DXDayPassInfoViewModel theVm, bool theValue)
    {
        // A value of true shows the hide label and false shows the show label.
        theVm.HideAndShowContentButtonText = theValue ? UAString.DayPass_Common_HideContentButton : UAString.DayPass_Common_ShowContentButton;
    }
}
