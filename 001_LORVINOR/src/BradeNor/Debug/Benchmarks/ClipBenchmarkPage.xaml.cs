using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.BaseClasses.Views;
using BradeNor.CustomControls;
using BradeNor.Helpers;

namespace BradeNor.Debug.Benchmarks;

/// <summary>
/// This page has no members in this file.
/// </summary>
public class ClipBenchmarkPage : ContentPageBase
{
}
