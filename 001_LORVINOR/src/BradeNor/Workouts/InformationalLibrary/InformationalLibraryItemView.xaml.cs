/*
 * Item grid for one predefined routine: write-only setters bind its tap gesture's command and
 * parameter to the routine view model's members.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using BradeNor.CustomControls;
using BradeNor.Utils;
using System.Windows.Input;
using LORVINOR.Forms;

namespace BradeNor.Workouts.InformationalLibrary;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InformationalLibraryItemView : Grid
{
    public InformationalLibraryItemView() => InitializeComponent();

    /// <summary>
    /// Tapping the item runs the Command of the object assigned here.
    /// </summary>
    public ICommand Command { set => View.Bindings(TapGestureRecognizer.CommandProperty, static (PredefinedRoutineViewModel viewModel) => viewModel.Command, source: value); }
    /// <summary>
    /// The tap passes the assigned object's Self, so the command gets the item's own view model as
    /// its parameter.
    /// </summary>
    public object CommandParameter { set => View.Bindings(TapGestureRecognizer.CommandParameterProperty, static (PredefinedRoutineViewModel viewModel) => viewModel.Self, source: value); }
}
