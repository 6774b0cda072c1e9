/*
 * Shows one setting's details, using the SettingDetailsViewModel passed in by the caller as its
 * binding context instead of creating its own.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.CustomControls;
using BradeNor.Debug.AppConfigSettings.Models;
using BradeNor.Debug.AppConfigSettings.ViewModels;


namespace BradeNor.Debug.AppConfigSettings.Views;

public partial class SettingDetailsPage : ContentPageBase
{
    public SettingDetailsPage(SettingDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
