/*
 * A Grid subclass with a parameterless constructor and a private EditHandler, neither of which
 * runs any statements. Creating one adds no children or bindings beyond what Grid provides.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.Debug.AppConfigSettings.ViewModels;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;
using System.Diagnostics;

namespace BradeNor.Debug.AppConfigSettings.Views;

public class EditorAppSettingView : Grid
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EditorAppSettingView()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void EditHandler()
    {
    }
}
