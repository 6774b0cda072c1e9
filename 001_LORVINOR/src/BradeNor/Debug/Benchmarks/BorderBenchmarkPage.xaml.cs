/*
 * A page exposing Command, CommandParameter and CornerRadius as plain auto-properties, which raise
 * no change notifications, so bindings only pick up values set before they bind. Its static
 * constructor runs no statements.
 */
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace BradeNor.Debug.Benchmarks;

public class BorderBenchmarkPage : ContentPageBase
{
    public ICommand Command { get; set; }
    public object CommandParameter { get; set; }
    public double CornerRadius { get; set; }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static BorderBenchmarkPage() { }
}
