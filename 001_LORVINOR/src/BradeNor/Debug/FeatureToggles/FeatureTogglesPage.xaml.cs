using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.FeatureToggles;

/// <summary>
/// This page has no members in this file.
/// </summary>
public class FeatureTogglesPage : ContentPageBase
{
}
