/*
 * Code-behind for the informational library details grid; the constructor only loads its compiled
 * XAML, so all layout and bindings live there.
 */
using CommunityToolkit.Maui.Markup;
using LORVINOR.Core;
using BradeNor.CustomControls;
using BradeNor.Utils;
using LORVINOR.Utilities;
using LORVINOR.Forms;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.Workouts.InformationalLibrary;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InformationalLibraryDetailsView : Grid
{
    public InformationalLibraryDetailsView() => InitializeComponent();
}
