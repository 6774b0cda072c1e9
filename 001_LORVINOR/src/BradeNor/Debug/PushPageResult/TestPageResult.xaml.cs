using LORVINOR.Forms;
using BradeNor.CustomControls;
using System.Diagnostics;
using Microsoft.Maui;

using Microsoft.Maui.Controls;

namespace BradeNor.Debug.PushPageResult;

/// <summary>
/// The page's result type is string, and the class is sealed, so it cannot be subclassed.
/// </summary>
public sealed class TestPageResult : ContentPageBase<string>
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TestPageResult()
    {
    }
}
