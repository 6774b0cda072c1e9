/*
 * Day pass age confirmation page; the constructor builds its view model from the app's service
 * provider and binds it.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.DayPass.ViewModels;

namespace LORVINOR.Forms.DX.DayPass.Views;

public partial class DXDayPassConfirmAgePage : ContentPageBase
{
    public DXDayPassConfirmAgePage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXDayPassConfirmAgeViewModel>(MauiProgram.Services);
    }
}
