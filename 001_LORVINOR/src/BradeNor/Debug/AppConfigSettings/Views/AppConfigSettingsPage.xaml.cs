using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.CustomControls;
using BradeNor.Debug.AppConfigSettings.ViewModels;

namespace BradeNor.Debug.AppConfigSettings.Views;

/// <summary>
/// This page overrides the appearing and disappearing hooks, but both bodies are empty.
/// </summary>
public class AppConfigSettingsPage : ContentPageBase
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void OnAppearing()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void OnDisappearing()
    {
    }
}
