/*
 * Derives from ExtendedScrollView and declares only a parameterless constructor with no
 * statements, so it adds no content or bindings of its own.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.CustomControls;
using BradeNor.Debug.AppConfigSettings.ViewModels;

namespace BradeNor.Debug.AppConfigSettings.Views;

public class SettingDetails_ReadView : ExtendedScrollView
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SettingDetails_ReadView()
    {
    }
}
