/*
 * Library page that creates its own view model, plus a named collection type that groups
 * predefined routine view models for display.
 */
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Utilities;
using BradeNor.CustomControls;
using BradeNor.Utils;
using BradeNor.Workouts.Filter.Views;

namespace BradeNor.Workouts.InformationalLibrary;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InformationalLibraryPage : ContentPageBase
{
    public InformationalLibraryPage()
    {
        InitializeComponent();
        // Unlike the filter page, this view model is created here rather than injected, and it is
        // set after InitializeComponent so the XAML bindings resolve against it.
        BindingContext = new InformationalLibraryPageViewModel();
    }
}

public partial class RoutinesGroup : SmartObservableCollection<PredefinedRoutineViewModel>
{
    /// <summary>
    /// The name can be set only from inside the group, so callers read it but cannot rename a
    /// group.
    /// </summary>
    public string Name { get; private set; }
}
