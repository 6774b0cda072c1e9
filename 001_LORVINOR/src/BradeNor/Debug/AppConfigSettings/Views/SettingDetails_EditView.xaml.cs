/*
 * A Border subclass that declares only a parameterless constructor with no statements, so it adds
 * nothing to Border's own behavior.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.CustomControls;
using BradeNor.Debug.AppConfigSettings.ViewModels;

namespace BradeNor.Debug.AppConfigSettings.Views;

public class SettingDetails_EditView : Border
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SettingDetails_EditView()
    {
    }
}
