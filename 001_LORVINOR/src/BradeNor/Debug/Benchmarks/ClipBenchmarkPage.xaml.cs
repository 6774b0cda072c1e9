/*
 * A ContentPageBase page that declares no members of its own.
 */
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.Benchmarks;

public class ClipBenchmarkPage : ContentPageBase
{
}
