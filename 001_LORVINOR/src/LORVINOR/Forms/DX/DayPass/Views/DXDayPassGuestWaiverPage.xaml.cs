/*
 * Day pass guest waiver page; the constructor builds its view model from the app's service
 * provider and binds it.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.DayPass.ViewModels;

namespace LORVINOR.Forms.DX.DayPass.Views;

public partial class DXDayPassGuestWaiverPage : ContentPageBase
{
    public DXDayPassGuestWaiverPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXDayPassGuestWaiverViewModel>(MauiProgram.Services);
    }
}
