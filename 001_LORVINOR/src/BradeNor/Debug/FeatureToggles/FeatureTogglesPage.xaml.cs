using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.BaseClasses.Views;
using BradeNor.Helpers;
using BradeNor.CustomControls;
using BradeNor.BaseClasses;
using LORVINOR.Forms.Resources;

namespace BradeNor.Debug.FeatureToggles;

/// <summary>
/// This page has no members in this file.
/// </summary>
public class FeatureTogglesPage : ContentPageBase
{
}
