/*
 * A Grid subclass whose only member is a parameterless constructor with no statements, so an
 * instance lays out and behaves as a plain Grid.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;


using BradeNor.Debug.AppConfigSettings.ViewModels;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings.Views;

public class SwitchAppSettingView : Grid
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SwitchAppSettingView()
    {  
    }
}
